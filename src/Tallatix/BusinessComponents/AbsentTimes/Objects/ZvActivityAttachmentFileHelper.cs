using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    /// <summary>
    /// This class organizes the encryption and decryption of the activity attachments which will be stored on the harddrive
    /// </summary>
    public class FileEncrypter : IFileEncrypter
    {
        public void EncryptFile(string pathIn, string pathCrypted)
        {
            string key;
            string iv;

            var crypter = GetCrypter(out key, out iv);

            crypter.EncryptFileToFile(pathIn, pathCrypted, key, iv);
        }

        public void DecryptFile(string pathCrypted, string pathOut)
        {
            string key;
            string iv;

            var crypter = GetCrypter(out key, out iv);

            crypter.DecryptFileToFile(pathCrypted, pathOut, key, iv);
        }



        /// <summary>
        /// EncryptFile and DecryptFile both get their key and IV from here with the same fixed
        /// inputs, so files written earlier depend on these strings staying unchanged.
        /// </summary>
        private Lannetra.Components.Encryption.CryptorCom GetCrypter(out string key, out string iv)
        {
            var crypter = new Lannetra.Components.Encryption.CryptorCom();

            key = crypter.GenerateKey("<KEY_PASSPHRASE_PLACEHOLDER>");
            iv = crypter.GenerateIV("not so good iv");

            return crypter;
        }
    }

    /// <summary>
    /// Organizes the text encryption/ decryption for activities
    /// </summary>
    public class TextEncrypter : ITextEncrypter
    {
        /// <summary>
        /// Encrypts a given xml text
        /// </summary>
        /// <param name="textToEncrypt">The text which wil be encrypted</param>
        /// <returns>The encrypted text</returns>
        public string EncryptText(string textToEncrypt)
        {
            using (var tempDecryptProvider = GetDESCryptoServiceProvider())
            {
                using (var strMem = new MemoryStream())
                {
                    using (var cryptoStream = new CryptoStream(strMem,
                        tempDecryptProvider.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        // Encoding.UTF8 makes the writer emit a byte order mark first, which the
                        // UTF-8 reader in DecryptText detects and drops again.
                        using (var sw = new StreamWriter(cryptoStream, Encoding.UTF8))
                        {
                            sw.Write(textToEncrypt);
                        }
                    }
                    // ToArray is called only after the CryptoStream is disposed, because disposing
                    // writes the final padded block; it still works on the MemoryStream that was
                    // closed with it.
                    return Convert.ToBase64String(strMem.ToArray());
                }
            }
        }

        /// <summary>
        /// Encrypts a given xml text and writes it into a file
        /// </summary>
        /// <param name="sourcePath">The source path of the file which will be encrypted</param>
        /// <param name="targetPath">The target path of the file which will hold the encrypted xml</param>
        public void EncryptTextAndWriteToFile(string sourcePath, string targetPath)
        {
            // The whole source file is held in memory before encryption.
            byte[] textArray = File.ReadAllBytes(sourcePath);

            using (var tempDecryptProvider = GetDESCryptoServiceProvider())
            {
                // FileMode.Create overwrites an existing target file.
                var encryptionStream = new FileStream(targetPath, FileMode.Create, FileAccess.Write);
                var transform = tempDecryptProvider.CreateEncryptor();

                using (var cryptStream = new CryptoStream(encryptionStream, transform, CryptoStreamMode.Write))
                {
                    // Disposing the CryptoStream flushes the last padded block and also closes
                    // encryptionStream.
                    cryptStream.Write(textArray, 0, textArray.Length);
                }
            }
        }

        /// <summary>
        /// Decrypt a given xml text
        /// </summary>
        /// <param name="encryptedText">The text which will be decrypted</param>
        /// <returns>The decrypted xml text</returns>
        public string DecryptText(string encryptedText)
        {
            using (var tempDecryptProvider = GetDESCryptoServiceProvider())
            {
                // Disposing the reader also disposes the CryptoStream and the MemoryStream beneath
                // it.
                using (var streamReader = new StreamReader(
                    new CryptoStream(new MemoryStream(Convert.FromBase64String(encryptedText)),
                        tempDecryptProvider.CreateDecryptor(),
                        CryptoStreamMode.Read), Encoding.UTF8))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Reads the content of an encrypted file and returns the decrypted content as byte[]
        /// </summary>
        /// <param name="filePath">The path of the encrypted file</param>
        /// <returns>The content of the file as byte[]</returns>
        public byte[] DecryptFileContent(string filePath)
        {
            byte[] buffer = new byte[4096];
            // This starts empty and grows by each chunk read, so a file that yields no plain bytes
            // returns an empty array.
            byte[] returnBuffer = new byte[0];
            int readBytes = 0;

            using (var tempDecryptProvider = GetDESCryptoServiceProvider())
            {
                var readFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);

                var decTransform = tempDecryptProvider.CreateDecryptor();

                // Disposing the CryptoStream also closes readFileStream.
                using (var cryptStream = new CryptoStream(readFileStream, decTransform, CryptoStreamMode.Read))
                {
                    //Schreiben in den Ausgabepuffer
                    while (true)
                    {
                        int iRead = cryptStream.Read(buffer, 0, 4096);
                        if (iRead == 0)
                            break;
                        Array.Resize(ref returnBuffer, readBytes + iRead);
                        Array.Copy(buffer, 0, returnBuffer, readBytes, iRead);
                        readBytes += iRead;
                    }
                }
            }
            return returnBuffer;
        }

        /// <summary>
        /// Generates a crypto service provider for the encryption
        /// </summary>
        private DESCryptoServiceProvider GetDESCryptoServiceProvider()
        {
            // All four methods share this fixed key and IV, so any output decrypts with any of
            // them; changing these bytes makes already stored text and files unreadable.
            DESCryptoServiceProvider tempDecryptProvider = new DESCryptoServiceProvider();

            byte[] key = new byte[8];
            byte[] iv = new byte[8];

            key[0] = 0x01;
            key[1] = 0x02;
            key[2] = 0x03;
            key[3] = 0x04;
            key[4] = 0x05;
            key[5] = 0x06;
            key[6] = 0x07;
            key[7] = 0x08;

            iv[0] = 8;
            iv[1] = 39;
            iv[2] = 70;
            iv[3] = 101;
            iv[4] = 132;
            iv[5] = 163;
            iv[6] = 194;
            iv[7] = 225;

            tempDecryptProvider.Key = key;
            tempDecryptProvider.IV = iv;

            return tempDecryptProvider;
        }
    }
}
