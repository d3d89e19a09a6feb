/*
 * Stores typed values in caller-supplied storage, with each value encrypted under a hashed key. SB
 * hashes each public key with a salt to form the storage key. The injected hash function, applied
 * to the plain key, gives the cipher key. FC encrypts and writes, and EC checks presence, reads
 * and decrypts. The typed getters and setters turn values into strings around EC and FC, and int
 * lists are joined with a backtick. Reads fall back to the caller's default when the key is
 * missing, the stored value is empty, or decryption fails.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Object = System.Object;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DT : CT
    {
        private readonly Action<string> onKeyNotFound;
        private readonly XLF cipher;
        private readonly Func<string, string> readValue;
        private readonly Action onDecryptFailed;
        private readonly Func<string, bool> hasStoredKey;
        private readonly ZNB keyHasher;
        private readonly Func<string, string> deriveCipherKey;
        private readonly Action<string, string> writeValue;
        private readonly string hashSalt;

        /// <summary>
        /// The six callbacks are kept as given. All stored data lives behind hasKey, getValue and
        /// setValue, so this class holds no values of its own.
        /// </summary>
        public DT(
            Func<string, string> hash,
            Func<string, bool> hasKey,
            Func<string, string> getValue,
            Action<string, string> setValue,
            Action<string> notifyKeyNotFound,
            Action notifyDecryptFailed)
        {
            deriveCipherKey = hash;
            hasStoredKey = hasKey;
            readValue = getValue;
            writeValue = setValue;
            onKeyNotFound = notifyKeyNotFound;
            onDecryptFailed = notifyDecryptFailed;

            cipher = new XLF(2);
            keyHasher = new ZNB();
            // The salt passed to the key hasher is the Base64 text of SaltBytes, built once per
            // instance.
            hashSalt = Convert.ToBase64String(SaltBytes);
        }

        /// <summary>
        /// This is a static field, so it is set before any constructor reads it.
        /// </summary>
        private static readonly byte[] SaltBytes = Encoding.UTF8.GetBytes("REPLACE_WITH_SALT");

        /// <summary>
        /// Only forwards the key to the not-found callback. It does not touch storage.
        /// </summary>
        public void RB(string key)
        {
            onKeyNotFound(key);
        }

        /// <summary>
        /// The storage key is always the salted hash of the caller's key, so the same key maps to
        /// the same slot on every call. TB, CC, EC and FC all go through here.
        /// </summary>
        public string SB(string key)
        {
            return keyHasher.AB(key, hashSalt);
        }

        /// <summary>
        /// Checks presence under the hashed key without reading or decrypting the value.
        /// </summary>
        public bool TB(string key)
        {
            return hasStoredKey(SB(key));
        }

        /// <summary>
        /// The default is turned into text so EC can hand it back unchanged on a miss, and it is
        /// then parsed again. Parse errors are not caught here and reach the caller.
        /// </summary>
        public bool UB(string key, bool defaultValue)
        {
            return Boolean.Parse(EC(key, defaultValue.ToString()));
        }

        /// <summary>
        /// ToString and Single.Parse both use the current culture. Under a comma-decimal culture,
        /// 1.5 is written as "1,5" and read back the same way.
        /// </summary>
        public float VB(string key, float defaultValue)
        {
            return Single.Parse(EC(key, defaultValue.ToString()));
        }

        public int WB(string key, int defaultValue)
        {
            return Int32.Parse(EC(key, defaultValue.ToString()));
        }

        /// <summary>
        /// Reads a backtick-joined list, so "3`7`12" yields 3, 7 and 12. A missing or empty value
        /// yields an empty array.
        /// </summary>
        public System.Collections.Generic.IEnumerable<int> XB(string key)
        {
            try
            {
                var value = EC(key, String.Empty);
                if (value.CB())
                    return new int[0];
                var parts = value.Split('`');
                return parts.Select(Int32.Parse);
            }
            catch (Exception ex)
            {
                ex.CB();
                return new int[0];
            }
        }

        public string YB(string key, string defaultValue)
        {
            return EC(key, defaultValue);
        }

        public void ZB(string key, bool value)
        {
            FC(key, value.ToString());
        }

        public void AC(string key, float value)
        {
            FC(key, value.ToString());
        }

        public void BC(string key, int value)
        {
            FC(key, value.ToString());
        }

        /// <summary>
        /// Joins the values with a backtick, so [3, 7] becomes "3`7".
        /// </summary>
        public void CC(string key, System.Collections.Generic.IEnumerable<int> values)
        {
            var enumerable = values.Select(n => n.ToString()).ToArray();
            var text = string.Join("`", enumerable);
            // An empty list is stored as an empty value, which reads back as an empty list.
            if (text.CB())
            {
                // This skips FC, so no cipher is applied. EC sees the empty stored value before it
                // tries to decrypt.
                writeValue(SB(key), String.Empty);
                return;
            }
            FC(key, text);
        }

        public void DC(string key, string value)
        {
            FC(key, value);
        }

        /// <summary>
        /// Returns the decrypted text. Returns defaultValue when the hashed key is absent, the
        /// stored value is empty, or decryption throws.
        /// </summary>
        private string EC(string key, string defaultValue)
        {
            var encKey = SB(key);

            if (!hasStoredKey(encKey))
                return defaultValue;

            var encValue = readValue(encKey);
            if (encValue.CB())
                return defaultValue;

            // The cipher key comes from the plain key, not the hashed one, so decryption needs the
            // unhashed key as well as the stored value.
            var decKey = deriveCipherKey(key);

            try
            {
                return cipher.FB(decKey, encValue);
            }
            catch (CryptographicException)
            {
                // A cryptographic failure is reported through GC with the hashed key. Other
                // exceptions are logged through CB and KB. Both paths fall through to the default.
                GC(encKey);
            }
            catch (Exception e)
            {
                e.CB();
                String.Format("{0}", e).KB();
            }

            return defaultValue;
        }

        /// <summary>
        /// Encrypts with the cipher key derived from the plain key and writes under the hashed key.
        /// If encryption throws, nothing is written and any earlier value stays.
        /// </summary>
        private void FC(string key, string value)
        {
            var encKey = SB(key);
            var decKey = deriveCipherKey(key);

            string encValue;

            try
            {
                encValue = cipher.EB(decKey, value);
            }
            catch (Exception e)
            {
                e.CB();
                String.Format("{0}", e).KB();
                return;
            }

            writeValue(encKey, encValue);
        }

        /// <summary>
        /// The try swallows any exception from logging or from the decrypt-failed callback, so EC
        /// can still return its default.
        /// </summary>
        private void GC(string storedKey)
        {
            try
            {
                "Security: Decrypt failed for key [{0}]".JB(storedKey);
                onDecryptFailed();
            }
            catch (Exception ex)
            {
                ex.CB();
            }
        }
    }
}
