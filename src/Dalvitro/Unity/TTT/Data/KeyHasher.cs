/*
 * Hashes text with a 29-byte salt created for each instance and returns the resulting hash bytes
 * as a hexadecimal string.
 */
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Data
{
    public class KeyHasher
    {
        private readonly Hasher hasher;
        private readonly byte[] keySalt;
        public KeyHasher()
        {
            hasher = new Hasher();
            keySalt = new byte[29];
        }

        public string Hash(string text)
        {
            return hasher.HashToBytes(text, keySalt).ToHexString();
        }
    }
}
