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

        /// <summary>PBKDF2 (HMAC-SHA256) rounds for a new hash.</summary>
        private const int Iterations = 100000;

        /// <summary>
        /// A salted PBKDF2 hash, written as "rounds:salt:hash" with salt and hash in Base64.
        /// </summary>
        public static string HashPassword(string password)
        {
            // Whitespace-only input is refused with the same exception as null.
            if (string.IsNullOrWhiteSpace(password))
                throw new ArgumentNullException(nameof(password), "Password cannot be null or empty");

            try
            {
                byte[] salt = new byte[16];
                using (var rng = RandomNumberGenerator.Create())
                    rng.GetBytes(salt);
                // Example shape: "100000:" + 24 Base64 chars (16-byte salt) + ":" + 44 Base64
                // chars (32-byte key). Base64 has no ':', so the three-way split is unambiguous.
                return $"{Iterations}:{Convert.ToBase64String(salt)}:{Derive(password, salt, Iterations)}";
            }
            catch (Exception ex)
            {
                Logger.Error("PasswordHelper: Error hashing password", ex);
                throw;
            }
        }

        private static string Derive(string password, byte[] salt, int iterations)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, salt, iterations, HashAlgorithmName.SHA256))
                return Convert.ToBase64String(pbkdf2.GetBytes(32));
        }

        /// <summary>
        /// The unsalted SHA-256 hex form that hashes saved before salting still have, and that the
        /// default password is compared in.
        /// </summary>
        private static string LegacyHash(string password)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] bytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(password));
                return BitConverter.ToString(bytes)
                    .Replace("-", "")
                    .ToLowerInvariant();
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
                string[] parts = hash.Split(':');
                // Anything not in three parts is taken as the unsalted 64-char hex form, compared
                // ignoring case.
                if (parts.Length != 3)
                    return LegacyHash(plainPassword).Equals(hash, StringComparison.OrdinalIgnoreCase);

                // Rounds come from the stored string, so changing Iterations affects only new
                // hashes and older ones still verify.
                string candidateHash = Derive(plainPassword, Convert.FromBase64String(parts[1]), int.Parse(parts[0]));
                return candidateHash.Equals(parts[2], StringComparison.Ordinal);
            }
            catch (Exception ex)
            {
                // Malformed Base64 or round counts end here and yield false instead of throwing.
                Logger.Error("PasswordHelper: Error verifying password", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the hash of the default password. It is never stored, so a salt would add
        /// nothing; the unsalted form spares a prompt two PBKDF2 runs.
        /// </summary>
        public static string GetDefaultPasswordHash()
        {
            return LegacyHash(DEFAULT_PASSWORD);
        }
    }
}
