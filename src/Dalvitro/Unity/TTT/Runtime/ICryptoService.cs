/*
 * Contracts for signing, encoding and capability checks. The two Verify overloads take their
 * arguments in a different order: strings as data, signature, key, versus key first, then byte
 * data and a byte sequence signature. IStringCodec pairs Encode with Decode, and ICapabilities
 * reports online and tablet status.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ISignatureService
	{
		string Sign(string data, string key);
		bool Verify(string data, string signature, string key);
		bool Verify(string key, byte[] data, IEnumerable<byte> signature);
		byte[] Encrypt(string key, byte[] data);
		byte[] CreateSalt(int length, int seed);
	}

	public interface IStringCodec
	{
		string Encode(string text);
		string Decode(string text);
	}

	public interface ICapabilities
	{
		bool IsOnline();
		bool IsTablet();
	}
}
