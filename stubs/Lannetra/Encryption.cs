// Stand-in for the outside components Lannetra.Components.Encryption (CryptorCom, file
// encryption) and Lannetra.Components.EncryptionCom (CryptFacade, password encryption). Both use
// AES with keys derived from the strings given; the formats are the stand-in's own.
namespace Lannetra.Components.Encryption
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    public class CryptorCom
    {
        /// <summary>A 256-bit key derived from the passphrase, as base64.</summary>
        public string GenerateKey(string passphrase)
        {
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(passphrase)));
            }
        }

        /// <summary>A 128-bit initialisation vector derived from the seed, as base64.</summary>
        public string GenerateIV(string seed)
        {
            using (var md5 = MD5.Create())
            {
                return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(seed)));
            }
        }

        public void EncryptFileToFile(string pathIn, string pathOut, string key, string iv)
        {
            Transform(pathIn, pathOut, aes => aes.CreateEncryptor(Convert.FromBase64String(key), Convert.FromBase64String(iv)));
        }

        public void DecryptFileToFile(string pathIn, string pathOut, string key, string iv)
        {
            Transform(pathIn, pathOut, aes => aes.CreateDecryptor(Convert.FromBase64String(key), Convert.FromBase64String(iv)));
        }

        private static void Transform(string pathIn, string pathOut, Func<Aes, ICryptoTransform> transform)
        {
            using (var aes = Aes.Create())
            using (var input = File.OpenRead(pathIn))
            using (var output = File.Create(pathOut))
            using (var crypto = new CryptoStream(output, transform(aes), CryptoStreamMode.Write))
            {
                input.CopyTo(crypto);
            }
        }
    }
}

namespace Lannetra.Components.EncryptionCom
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Text encryption with a version tag: version 4 writes "V4:" and the base64 of the AES bytes.
    /// Results are ANSI strings in unmanaged memory; the error code is 0 on success.
    /// </summary>
    public static class CryptFacade
    {
        private const string Tag = "V4:";
        private static readonly byte[] Key = Derive("Lannetra.Components.EncryptionCom key", 32);
        private static readonly byte[] IV = Derive("Lannetra.Components.EncryptionCom iv", 16);

        /// <summary>Encrypts text; only version 4 is known, any other gives error 1.</summary>
        public static IntPtr Encrypt(string text, int length, out int lastError, int version)
        {
            if (version != 4)
            {
                lastError = 1;
                return IntPtr.Zero;
            }

            lastError = 0;
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(Key, IV))
            {
                var plain = Encoding.UTF8.GetBytes(text.Substring(0, length));
                return Marshal.StringToHGlobalAnsi(Tag + Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length)));
            }
        }

        /// <summary>Decrypts text of the given version, or of its tagged version when -1; -1 is returned for text that is not encrypted.</summary>
        public static IntPtr Decrypt(string text, int length, out int lastError, int version)
        {
            var value = text.Substring(0, length);
            if ((version != -1 && version != 4) || !value.StartsWith(Tag, StringComparison.Ordinal))
            {
                lastError = -1;
                return IntPtr.Zero;
            }

            try
            {
                using (var aes = Aes.Create())
                using (var decryptor = aes.CreateDecryptor(Key, IV))
                {
                    var cipher = Convert.FromBase64String(value.Substring(Tag.Length));
                    lastError = 0;
                    return Marshal.StringToHGlobalAnsi(Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length)));
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
            {
                lastError = -2;
                return IntPtr.Zero;
            }
        }

        /// <summary>Decrypts the text held in a file; error 2 when the file cannot be read.</summary>
        public static IntPtr DecryptFromFile(string path, out int lastError)
        {
            string text;
            try
            {
                text = File.ReadAllText(path).Trim();
            }
            catch (IOException)
            {
                lastError = 2;
                return IntPtr.Zero;
            }

            var result = Decrypt(text, text.Length, out lastError, -1);
            lastError = Math.Abs(lastError);
            return result;
        }

        private static byte[] Derive(string text, int size)
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                Array.Resize(ref hash, size);
                return hash;
            }
        }
    }
}
