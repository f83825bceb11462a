using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Renci.SshNet;
using Xunit;

namespace OpenVPN_Tools.Tests
{
    // k2.ppk and k3.ppk are 1024-bit ssh-rsa keys made with puttygen (format 2 and 3) under this passphrase.
    public class PrivateKeyHelperTests
    {
        const string Passphrase = "secret pass";

        static string PublicBlob(string ppkPath)
        {
            var lines = File.ReadAllLines(ppkPath);
            int start = Array.FindIndex(lines, l => l.StartsWith("Public-Lines: ")) + 1;
            return string.Concat(lines.Skip(start).Take(int.Parse(lines[start - 1].Substring(14))));
        }

        [Theory]
        [InlineData("k2.ppk")]
        [InlineData("k3.ppk")]
        public void ConvertKeyGivesAnOpenSshKeyThatSshNetLoads(string ppkPath)
        {
            string openSshKey = PrivateKeyHelper.ConvertKey(ppkPath, Passphrase, "localhost");

            var keyFile = new PrivateKeyFile(new MemoryStream(Encoding.ASCII.GetBytes(openSshKey)));
            Assert.Equal(PublicBlob(ppkPath), Convert.ToBase64String(keyFile.HostKey.Data));
        }

        [Fact]
        public void DecryptKeyWritesTheSameKeyWithoutPassphrase()
        {
            string tmpFile = Path.GetTempFileName();
            PrivateKeyHelper.DecryptKey("k3.ppk", Passphrase, tmpFile);

            Assert.Contains("Encryption: none", File.ReadAllText(tmpFile));
            Assert.Equal(PrivateKeyHelper.ConvertKey("k3.ppk", Passphrase, "localhost"), PrivateKeyHelper.ConvertKey(tmpFile, "", "localhost"));
        }

        [Fact]
        public void WrongPassphraseGivesNullAndLeavesTmpFileAlone()
        {
            string tmpFile = Path.GetTempFileName();
            File.WriteAllText(tmpFile, "before");

            Assert.Null(PrivateKeyHelper.ConvertKey("k2.ppk", "wrong", "localhost"));
            PrivateKeyHelper.DecryptKey("k3.ppk", "wrong", tmpFile);
            Assert.Equal("before", File.ReadAllText(tmpFile));
        }
    }
}
