namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    using Tallatix.BusinessComponents.Core.Objects;
    using System;
    using System.Globalization;
    using System.IO;

    /// <summary> 
    /// Class Password Handler 
    /// </summary> 
    public class PasswordCrypter
    {
        private const int DetectVersion = -1;
        private const int CurrentVersion = 4;

        /// <summary>
        /// This method is used to decrypt passwords
        /// </summary>
        public static string DecryptDbPassword(string encryptedPassword)
        {
            int lastError = 0;
            // DetectVersion lets decryption accept passwords written under any scheme version, not
            // only CurrentVersion.
            IntPtr passwordPtr = Lannetra.Components.EncryptionCom.CryptFacade.Decrypt(encryptedPassword, encryptedPassword.Length, out lastError,DetectVersion);

            // Only negative codes are treated as failure here; the input string is then logged by
            // code only and returned unchanged.
            if (lastError < 0)
            {
                VALVAVEL.Core.Diagnostics.LoggingV4.Log<PasswordCrypter>.Info(CultureInfo.InvariantCulture, "DecryptDbPassword returning error code {0}", lastError);
                return encryptedPassword;  // Hmm, in case of an error let's just return the cleared text we got for a result
            }
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(passwordPtr);
        }

        /// <summary>
        /// Encrypts the given password.
        /// </summary>
        public static string EncryptDbPassword(string password)
        {
            int lastError = 0;

            // New passwords are always written with CurrentVersion, so raising it changes the
            // output for all later encryptions.
            IntPtr passwordPtr = Lannetra.Components.EncryptionCom.CryptFacade.Encrypt(password, password.Length, out lastError, CurrentVersion);
            if (lastError > 0)
            {
                throw new System.Exception("Unable to encrypt DB Password due to error code " + lastError);
            }
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(passwordPtr);
        }

        /// <summary>
        /// Reads the encrypted login password from the password file in the application path and decrypts it.
        /// </summary>
        public static string GetLoginPassword()
        {
            string password = "_login_";
            int lastError = 0;

            string lxApplicationBasePath = SessionInstance.Instance.Information.Paths[PathParameter.ApplicationBase];
            // When the base path is empty or the password file is absent, the default value is
            // returned and lastError stays 0, so no exception is thrown.
            if (!string.IsNullOrEmpty(lxApplicationBasePath) && System.IO.File.Exists(Path.Combine(lxApplicationBasePath, "lxoffice.dd")))
            {
                password = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(Lannetra.Components.EncryptionCom.CryptFacade.DecryptFromFile(System.IO.Path.Combine(lxApplicationBasePath, "lxoffice.dd"), 
                                                                                                                 out lastError));
            }
            // Only positive codes raise; a zero or negative code returns whatever string was read
            // from the file.
            if (lastError > 0)
            {
                throw new System.Exception("Unable to decrypt DB Password due to error code " + lastError);
            }
            return password;
        }
    }
}
