/*
 * Computes SHA-256 hashes of salt followed by data, as Base64 text or raw bytes, compares stored
 * hashes against fresh ones, and creates random non-zero salts.
 */
#region using

using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Dalvitro.Unity.Extensions;

#endregion

namespace Dalvitro.Unity.TTT.Data
{
	public class Hasher : IHasher
	{
		public string HashToString(string data, string salt)
		{
			var encoding = new UTF8Encoding();
			var saltedData = salt + data;
			var saltedDataAsBytes = encoding.GetBytes(saltedData);
			return Convert.ToBase64String(GetHash(saltedDataAsBytes));
		}

		public byte[] HashToBytes(string data, byte[] salt)
		{
			// Empty data yields an empty array instead of a hash, so the byte VerifyHash with
			// empty data matches only an empty expected sequence.
			if (data.IsNullOrEmpty())
				return new byte[0];

			var dataAsBytes = Encoding.UTF8.GetBytes(data);
			var combinedBytes = new byte[salt.Length + dataAsBytes.Length];
			Array.ConstrainedCopy(salt, 0, combinedBytes, 0, salt.Length);
			Array.ConstrainedCopy(dataAsBytes, 0, combinedBytes, salt.Length, dataAsBytes.Length);
			return GetHash(combinedBytes);
		}

		public byte[] CreateRandomSalt(int minSize, int maxSize)
		{
			if (minSize < 1)
				throw new ArgumentException("minSize must not be greater than zero.", "minSize");

			if (maxSize < minSize)
				throw new ArgumentException("maxSize must be greater than or equal to minSize", "maxSize");

			// Random.Next excludes its upper bound, so minSize 8 and maxSize 16 give a length from
			// 8 to 15, and equal bounds give exactly minSize.
			var salt = new byte[new System.Random().Next(minSize, maxSize)];
			var csp = new RNGCryptoServiceProvider();
			csp.GetNonZeroBytes(salt);
			return salt;
		}

		public bool VerifyHash(string data, string salt, string hash)
		{
			var hashedPassword = HashToString(data, salt);
			// The two Base64 texts are compared with ordinal string equality.
			return hash.Equals(hashedPassword);
		}

		public bool VerifyHash(string data, byte[] salt, System.Collections.Generic.IEnumerable<byte> hash)
		{
			var hashedPassword = HashToBytes(data, salt);
			return hash.SequenceEqual(hashedPassword);
		}

		byte[] GetHash(byte[] saltedDataAsBytes)
		{
			byte[] hashBytes;

			// A new SHA256Managed is created and disposed on each call, so no hashing state is
			// shared between calls.
			using (var sha256 = new SHA256Managed())
			{
				hashBytes = sha256.ComputeHash(saltedDataAsBytes);
			}

			return hashBytes;
		}
	}
}
