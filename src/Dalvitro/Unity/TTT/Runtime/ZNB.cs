/*
 * Provides SHA-256 helpers: a Base64 hash of two strings, a raw hash of a byte prefix plus a
 * string, and random non-zero byte arrays of bounded length. Two BB overloads recompute a hash and
 * compare it with a given one.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class ZNB : YNB {
    public string AB(string a, string b) {
      var encoder = new UTF8Encoding();

      // b comes first, so AB("x", "s") hashes the UTF-8 bytes of "sx".
      var text = b + a;
      var bytes = encoder.GetBytes(text);
      var allBytes = ComputeSha256(bytes);
      var hash = Convert.ToBase64String(allBytes);
      return hash;
    }

    public byte[] CB(string a, byte[] b) {
      // When JK.CB(a) is true, an empty array is returned and nothing is hashed.
      if (JK.CB(a)) {
        return new byte[0];
      }

      var cBytes = Encoding.UTF8.GetBytes(a);

      var allBytes = new byte[b.Length + cBytes.Length];
      Array.ConstrainedCopy(b, 0, allBytes, 0, b.Length);
      Array.ConstrainedCopy(cBytes, 0, allBytes, b.Length, cBytes.Length);

      var result = ComputeSha256(allBytes);

      return result;
    }

    public byte[] DB(int a, int b) {
      if (a < 1) {
        throw new ArgumentException("minSize must not be greater than zero.", "minSize");
      }

      if (b < a) {
        throw new ArgumentException("maxSize must be greater than or equal to minSize", "maxSize");
      }

      var rnd = new Random();
      // Random.Next excludes its upper bound, so the length runs from a to b minus 1, or is
      // exactly a when the two are equal.
      var iHashToMaskBytes = rnd.Next(a, b);
      var additionalRandomBytesToMaskHash = new byte[iHashToMaskBytes];
      var rg = new RNGCryptoServiceProvider();
      rg.GetNonZeroBytes(additionalRandomBytesToMaskHash);
      return additionalRandomBytesToMaskHash;
    }

    public bool BB(string a, string b, string d) {
      var myHashed = AB(a, b);
      // String Equals is ordinal, so the match against the Base64 text is exact and
      // case-sensitive.
      return d.Equals(myHashed);
    }

    public bool BB(string a, byte[] b, System.Collections.Generic.IEnumerable<byte> d) {
      var myResult = CB(a, b);
      return d.SequenceEqual(myResult);
    }

    private byte[] ComputeSha256(byte[] a) {
      byte[] result;
      using (var sha = new SHA256Managed()) {
        result = sha.ComputeHash(a);
      }
      return result;
    }
  }
}
