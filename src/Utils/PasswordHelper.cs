using System;
using System.Security.Cryptography;
using System.Text;

namespace ArcheryTimerSystem.Utils
{
    /// <summary>
    /// Helper class for password hashing and verification
    /// </summary>
    public static class PasswordHelper
    {
        public const string DEFAULT_PASSWORD = "<DEFAULT_PASSWORD>";

        public static string HashPassword(string password)
        {
            if (string.IsNullOrWhiteSpace(password))
                throw new ArgumentNullException(nameof(password), "Password cannot be null or empty");

            try
            {
                using (SHA256 sha256 = SHA256.Create())
                {
                    byte[] bytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(password));
                    return BitConverter.ToString(bytes)
                        .Replace("-", "")
                        .ToLowerInvariant();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("PasswordHelper: Error hashing password", ex);
                throw;
            }
        }

        /// <summary>
        /// Verifies a plain password against a stored hash.
        /// </summary>
        public static bool VerifyPassword(string plainPassword, string hash)
        {
            if (string.IsNullOrWhiteSpace(plainPassword))
                return false;

            if (string.IsNullOrWhiteSpace(hash))
            {
                Logger.Warning("PasswordHelper: No hash available for verification");
                return false;
            }

            try
            {
                string candidateHash = HashPassword(plainPassword);
                return candidateHash.Equals(hash, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception ex)
            {
                Logger.Error("PasswordHelper: Error verifying password", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the hash of the default password.
        /// </summary>
        public static string GetDefaultPasswordHash()
        {
            return HashPassword(DEFAULT_PASSWORD);
        }
    }
}
