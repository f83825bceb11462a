// Stand-in for Chilkat's SshKey, a commercial library that no package registry here serves.
// It has only the members that PrivateKeyHelper calls: it reads PuTTY private key files
// (format 2 and 3, Encryption none or aes256-cbc) and writes ssh-rsa keys as unencrypted
// OpenSSH (PKCS#1 PEM) text or as PuTTY key text with no passphrase.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using Konscious.Security.Cryptography;

namespace Chilkat
{
    public class SshKey
    {
        public string Password { get; set; }

        private string algorithm;
        private string comment;
        private byte[] publicBlob;
        private byte[] privateBlob;

        public string LoadText(string path)
        {
            return File.ReadAllText(path);
        }

        // False when the text is no PuTTY key file of format 2 or 3, or its MAC does not match
        // (a wrong password).
        public bool FromPuttyPrivateKey(string text)
        {
            var fields = new Dictionary<string, string>();
            string[] lines = text.Replace("\r", "").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(": ", StringComparison.Ordinal);
                if (colon < 0) continue;
                string name = lines[i].Substring(0, colon);
                fields[name] = lines[i].Substring(colon + 2);
                if (name.EndsWith("-Lines"))
                {
                    int count = int.Parse(fields[name]);
                    fields[name] = string.Concat(lines.Skip(i + 1).Take(count));
                    i += count;
                }
            }

            int version = fields.ContainsKey("PuTTY-User-Key-File-3") ? 3 : fields.ContainsKey("PuTTY-User-Key-File-2") ? 2 : 0;
            string encryption;
            if (version == 0 || !fields.TryGetValue("Encryption", out encryption) || (encryption != "none" && encryption != "aes256-cbc")) return false;

            string keyAlgorithm = fields["PuTTY-User-Key-File-" + version];
            string keyComment = fields.ContainsKey("Comment") ? fields["Comment"] : "";
            byte[] publicKey = Convert.FromBase64String(fields["Public-Lines"]);
            byte[] privateKey = Convert.FromBase64String(fields["Private-Lines"]);
            byte[] passphrase = Encoding.UTF8.GetBytes(encryption == "none" ? "" : Password ?? "");

            byte[] cipherKey = null, iv = null;
            HMAC mac;
            if (version == 2)
            {
                using (var sha1 = SHA1.Create())
                {
                    cipherKey = sha1.ComputeHash(new byte[] { 0, 0, 0, 0 }.Concat(passphrase).ToArray())
                        .Concat(sha1.ComputeHash(new byte[] { 0, 0, 0, 1 }.Concat(passphrase).ToArray())).Take(32).ToArray();
                    iv = new byte[16];
                    mac = new HMACSHA1(sha1.ComputeHash(Encoding.ASCII.GetBytes("putty-private-key-file-mac-key").Concat(passphrase).ToArray()));
                }
            }
            else if (encryption == "none")
            {
                mac = new HMACSHA256(new byte[0]);
            }
            else
            {
                string derivation = fields["Key-Derivation"];
                Argon2 argon2 = derivation == "Argon2id" ? new Argon2id(passphrase)
                    : derivation == "Argon2i" ? (Argon2)new Argon2i(passphrase) : new Argon2d(passphrase);
                argon2.Salt = HexToBytes(fields["Argon2-Salt"]);
                argon2.MemorySize = int.Parse(fields["Argon2-Memory"]);
                argon2.Iterations = int.Parse(fields["Argon2-Passes"]);
                argon2.DegreeOfParallelism = int.Parse(fields["Argon2-Parallelism"]);
                byte[] derived = argon2.GetBytes(80);
                cipherKey = derived.Take(32).ToArray();
                iv = derived.Skip(32).Take(16).ToArray();
                mac = new HMACSHA256(derived.Skip(48).ToArray());
            }

            if (encryption != "none")
            {
                using (var aes = Aes.Create())
                {
                    aes.Mode = CipherMode.CBC;
                    aes.Padding = PaddingMode.None;
                    privateKey = aes.CreateDecryptor(cipherKey, iv).TransformFinalBlock(privateKey, 0, privateKey.Length);
                }
            }

            using (mac)
            {
                byte[] macData = WireStrings(Encoding.UTF8.GetBytes(keyAlgorithm), Encoding.UTF8.GetBytes(encryption), Encoding.UTF8.GetBytes(keyComment), publicKey, privateKey);
                if (BytesToHex(mac.ComputeHash(macData)) != fields["Private-MAC"].ToLowerInvariant()) return false;
            }

            algorithm = keyAlgorithm;
            comment = keyComment;
            publicBlob = publicKey;
            privateBlob = privateKey;
            return true;
        }

        // PKCS#1 PEM for ssh-rsa keys; null for other key types. Only the unencrypted form is written.
        public string ToOpenSshPrivateKey(bool bEncrypt)
        {
            if (algorithm != "ssh-rsa") return null;

            // Public blob: string "ssh-rsa", mpint e, mpint n. Private blob: mpint d, p, q, iqmp.
            BigInteger[] pub = ReadMpints(publicBlob, 3);
            BigInteger[] priv = ReadMpints(privateBlob, 4);
            BigInteger e = pub[1], n = pub[2], d = priv[0], p = priv[1], q = priv[2], iqmp = priv[3];

            var integers = new[] { BigInteger.Zero, n, e, d, p, q, d % (p - 1), d % (q - 1), iqmp }
                .SelectMany(i => Der(0x02, i.ToByteArray().Reverse().ToArray()));
            byte[] der = Der(0x30, integers.ToArray());
            return "-----BEGIN RSA PRIVATE KEY-----\n" + Base64Lines(der) + "-----END RSA PRIVATE KEY-----\n";
        }

        // PuTTY key file format 3 with Encryption none, whose MAC is HMAC-SHA-256 with an empty key.
        public string ToPuttyPrivateKey(bool bEncrypt)
        {
            string publicLines = Base64Lines(publicBlob), privateLines = Base64Lines(privateBlob);
            string mac;
            using (var hmac = new HMACSHA256(new byte[0]))
            {
                mac = BytesToHex(hmac.ComputeHash(WireStrings(Encoding.UTF8.GetBytes(algorithm), Encoding.UTF8.GetBytes("none"), Encoding.UTF8.GetBytes(comment), publicBlob, privateBlob)));
            }

            return "PuTTY-User-Key-File-3: " + algorithm + "\n"
                + "Encryption: none\n"
                + "Comment: " + comment + "\n"
                + "Public-Lines: " + publicLines.Count(c => c == '\n') + "\n" + publicLines
                + "Private-Lines: " + privateLines.Count(c => c == '\n') + "\n" + privateLines
                + "Private-MAC: " + mac + "\n";
        }

        // SSH wire encoding: each string is a big-endian uint32 length followed by its bytes.
        private static byte[] WireStrings(params byte[][] strings)
        {
            return strings.SelectMany(s => BigEndian(s.Length).Concat(s)).ToArray();
        }

        private static byte[] BigEndian(int value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        // Reads the first count strings of a blob as mpints (big-endian two's complement); any
        // padding after them is left alone.
        private static BigInteger[] ReadMpints(byte[] blob, int count)
        {
            var values = new BigInteger[count];
            for (int i = 0, offset = 0; i < count; i++)
            {
                int length = blob[offset] << 24 | blob[offset + 1] << 16 | blob[offset + 2] << 8 | blob[offset + 3];
                values[i] = new BigInteger(blob.Skip(offset + 4).Take(length).Reverse().ToArray());
                offset += 4 + length;
            }
            return values;
        }

        // DER tag, length and content.
        private static byte[] Der(byte tag, byte[] content)
        {
            byte[] length = content.Length < 0x80 ? new[] { (byte)content.Length }
                : content.Length < 0x100 ? new[] { (byte)0x81, (byte)content.Length }
                : new[] { (byte)0x82, (byte)(content.Length >> 8), (byte)content.Length };
            return new[] { tag }.Concat(length).Concat(content).ToArray();
        }

        private static string Base64Lines(byte[] data)
        {
            string base64 = Convert.ToBase64String(data);
            var text = new StringBuilder();
            for (int i = 0; i < base64.Length; i += 64)
            {
                text.Append(base64.Substring(i, Math.Min(64, base64.Length - i))).Append('\n');
            }
            return text.ToString();
        }

        private static byte[] HexToBytes(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        private static string BytesToHex(byte[] data)
        {
            return string.Concat(data.Select(b => b.ToString("x2")));
        }
    }
}
