using System;
using System.Security.Cryptography;
using System.Text;

namespace BaseLib
{
    /// <summary>
    /// Hashes of texts (passwords, hardware ids).
    /// </summary>
    public static class CodingManager
    {
        /// <summary>
        /// SHA-256 of the UTF-8 text followed by the salt (none when null), as upper-case hex.
        /// </summary>
        public static string GetHash(string value, string salt)
        {
            using (var sha = SHA256.Create())
            {
                var bytes = sha.ComputeHash(Encoding.UTF8.GetBytes((value ?? string.Empty) + (salt ?? string.Empty)));
                return BitConverter.ToString(bytes).Replace("-", string.Empty);
            }
        }
    }
}
