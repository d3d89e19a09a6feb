/*
 * Password-based AES text encryption. Each call derives the key and IV from the password with
 * PBKDF2 over a salt. Encrypt returns base64 of the 32-byte random salt followed by the
 * ciphertext, and Decrypt splits these apart to rederive the same key and IV. Both sides must use
 * the same iteration count.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Lanrimex.Core.Extensions;

namespace Lanrimex.Core.Security
{
    /// <summary>
    ///   This class uses a symmetric key algorithm (AES) to encrypt and 
    ///   decrypt data. As long as encryption and decryption routines use the
    ///   same key, we will be able to decrypt data that has been encrypted.
    ///   PBKDF2 deriver and salt for encrypt/decrypt have been supported.
    /// </summary>
    public class AesEncryptor
    {
        private const int ivLength = 16;
        private const int keyLength = 32;
        private const int saltLength = 32;
        /// <summary>
        /// PBKDF2 round count; ciphertext only decrypts with an instance that uses the same value.
        /// </summary>
        private readonly int deriverIterations;

        /// <summary>
        /// Constructor for Encryptor.
        /// </summary>
        public AesEncryptor(int deriverIterations = 1000)
        {
            this.deriverIterations = deriverIterations;
        }

        public string Encrypt(string key, string plainText)
        {
            if (key.IsNullOrEmpty()) throw new ArgumentNullException("key");
            if (plainText.IsNullOrEmpty()) throw new ArgumentNullException("plainText");

            // The second argument is the salt size, so each call makes a fresh random 32-byte salt
            // and the same text encrypts differently each time.
            var deriver = new Rfc2898DeriveBytes(key, keyLength, deriverIterations);
            var salt = deriver.Salt;
            // Key and IV come from consecutive output of one deriver, 32 bytes then 16 bytes;
            // Decrypt must draw them in the same order.
            var privateKey = deriver.GetBytes(keyLength);
            var iv = deriver.GetBytes(ivLength);

            using (var aesObject = new AesManaged())
            {
                using (var encryptor = aesObject.CreateEncryptor(privateKey, iv))
                {
                    using (var msEncrypt = new MemoryStream())
                    {
                        using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                        {
                            // Disposing the writer flushes and closes the CryptoStream, which
                            // writes the final padded block. The memory stream is complete only
                            // after this line.
                            using (var swEncrypt = new StreamWriter(csEncrypt)) swEncrypt.Write(plainText);

                            var encryptedString = msEncrypt.ToArray();

                            Array.Resize(ref salt,salt.Length + encryptedString.Length);
                            // The salt is keyLength bytes long, so the ciphertext starts at
                            // keyLength. For example, 5 ASCII characters pad to 16 bytes, giving
                            // 48 bytes and 64 base64 characters.
                            Array.Copy(encryptedString, 0, salt, keyLength, encryptedString.Length);
                            return Convert.ToBase64String(salt);
                        }
                    }
                }
            }
        }

        public string Decrypt(string key, string cipherText)
        {
            if (key.IsNullOrEmpty()) throw new ArgumentNullException("key");
            if (cipherText.IsNullOrEmpty()) throw new ArgumentNullException("cipherText");

            var fromBase64String = Convert.FromBase64String(cipherText);

            var expectSalt = new byte[keyLength];
            // If the decoded input is shorter than 32 bytes, this length is negative and the call
            // throws.
            var expectEncryptedString = new byte[fromBase64String.Length - keyLength];

            Array.Copy(fromBase64String, 0, expectSalt, 0, keyLength);
            Array.Copy(fromBase64String, keyLength, expectEncryptedString, 0, expectEncryptedString.Length);
            
            var deriver = new Rfc2898DeriveBytes(key, expectSalt, deriverIterations);
            var privateKey = deriver.GetBytes(keyLength);
            var iv = deriver.GetBytes(ivLength);

            using (var aesObject = new AesManaged())
            {
                using (var decryptor = aesObject.CreateDecryptor(privateKey, iv))
                {
                    using (var msDecrypt = new MemoryStream(expectEncryptedString))
                    {
                        using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                        {
                            using (var srDecrypt = new StreamReader(csDecrypt))
                            {
                                return srDecrypt.ReadToEnd();
                            }
                        }
                    }
                }
            }
        }
    }
}
