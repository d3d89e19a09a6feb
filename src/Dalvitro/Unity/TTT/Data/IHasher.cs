/*
 * Hashes string data with a salt into a string or into bytes, checks data against a hash, and
 * creates random salts whose size lies between given bounds.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Data
{
    /// <summary>
    /// Handles cryptography, encoding and decoding.
    /// </summary>
    public interface IHasher
    {
        string HashToString(string data, string salt);

        bool VerifyHash(string data, string salt, string hash);

        bool VerifyHash(string data, byte[] salt, IEnumerable<byte> hash);

        byte[] HashToBytes(string data, byte[] salt);

        byte[] CreateRandomSalt(int minSize, int maxSize);
    }
}
