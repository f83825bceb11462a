/*
 * Loads a PuTTY private key file through Chilkat's SshKey with the given password, then either
 * returns it as OpenSSH text or writes it to another file in PuTTY format.
 */
using System.IO;
using Chilkat;

namespace System.Windows.Forms
{
    public class PrivateKeyHelper
    {
        public static string ConvertKey(string ppkPath, string ppkPassword, string sshHostname)
        {
            var chilkatSshKey = new SshKey();
            chilkatSshKey.Password = ppkPassword;

            string text = chilkatSshKey.LoadText(ppkPath);
            // A null result means the PuTTY text could not be parsed or decrypted with the
            // password.
            if (chilkatSshKey.FromPuttyPrivateKey(text) == false) return null;

            return chilkatSshKey.ToOpenSshPrivateKey(false);
        }

        public static void DecryptKey(string ppkPath, string ppkPassword, string tmpFile)
        {
            var chilkatSshKey = new SshKey();
            chilkatSshKey.Password = ppkPassword;

            string text = chilkatSshKey.LoadText(ppkPath);
            // On a load failure nothing is written, and the caller gets no signal of it.
            if (chilkatSshKey.FromPuttyPrivateKey(text) == false) return;

            // The false argument asks for unencrypted output, so tmpFile receives the key without
            // password protection.
            File.WriteAllText(tmpFile, chilkatSshKey.ToPuttyPrivateKey(false));
        }
    }
}
