namespace Tallatix.Common
{
    using System;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Encodes passwords before they are stored or compared.
    /// </summary>
    public static class Encryption
    {
        /// <summary>
        /// The one-way encoding of a password: base64 of its SHA-256 hash.
        /// </summary>
        public static string EncodeString(string s)
        {
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(s)));
            }
        }
    }

    /// <summary>
    /// Rates a password against the minimum requirements: at least eight characters, of at least
    /// three kinds among lower case, upper case, digits and other characters.
    /// </summary>
    public class PasswordQuality
    {
        public bool LannetraMinimumRequirementsMet { get; private set; }

        public void Calculate(string password)
        {
            var value = password ?? string.Empty;
            var kinds = new Func<char, bool>[] { char.IsLower, char.IsUpper, char.IsDigit, c => !char.IsLetterOrDigit(c) }
                .Count(kind => value.Any(kind));
            LannetraMinimumRequirementsMet = value.Length >= 8 && kinds >= 3;
        }
    }
}
