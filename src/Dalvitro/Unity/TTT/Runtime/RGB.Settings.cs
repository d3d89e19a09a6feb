/*
 * Stores settings through delegates injected by the caller. Each written value gets a prefix from
 * Hasher.AB, computed from the value and a per-key string from GetHashKey. Typed writers turn
 * values into strings and go through WriteWithHash. Typed readers go through ReadValidated, which
 * splits off the first 44 characters and checks them with Hasher.BB; it returns the caller's
 * default when the key is absent, the text is too short or the check fails, and the result is then
 * parsed. Too-short entries and failed checks are also reported through OnHashMissing and
 * OnHashFailed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CatlikeCoding.TextBox;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class SecureSettings : CT
	{
		private readonly Action<string> SetStringAction;
		private readonly FNB Hasher;
		private readonly Func<string, string> ReadRawValue;
		private readonly Action OnHashFailed;
		private readonly Action<uint> OnHashMissing;
		private readonly Func<string, bool> HasRawKey;
		private readonly Func<string, string> GetHashKey;
		private readonly Action<string, string> WriteRawValue;

		public SecureSettings(Func<string, string> aGetHashKey, Func<string, bool> aHasKey, Func<string, string> aReadValue, Action<string, string> aWriteValue, Action<string> aSetString, Action<uint> aOnHashMissing, Action aOnHashFailed)
		{
			// Storage, key lookup and failure reporting all come from the caller; only Hasher is
			// created here.
			GetHashKey = aGetHashKey;
			HasRawKey = aHasKey;
			ReadRawValue = aReadValue;
			WriteRawValue = aWriteValue;
			SetStringAction = aSetString;
			OnHashMissing = aOnHashMissing;
			OnHashFailed = aOnHashFailed;
			Hasher = new FNB();
		}

		public void SetString(string aValue)
		{
			SetStringAction(aValue);
		}
		
		public string ReadString(string aKey)
		{
			return aKey;
		}
		
		public bool HasKey(string aKey)
		{
			return HasRawKey(aKey);
		}
		
		public bool ReadBool(string aKey, bool aDefaultValue)
		{
			// The default is turned into a string and sent through the same path, so a missing or
			// rejected value parses back to the default. A value that passes the check but is not
			// a valid bool throws FormatException to the caller.
			return bool.Parse(ReadValidated(aKey, aDefaultValue.ToString()));
		}
		
		public float ReadFloat(string aKey, float aDefaultValue)
		{
			return float.Parse(ReadValidated(aKey, aDefaultValue.ToString()));
		}
		
		public int ReadInt(string aKey, int aDefaultValue)
		{
			return int.Parse(ReadValidated(aKey, aDefaultValue.ToString()));
		}
		
		public IEnumerable<int> ReadIntSet(string aKey)
		{
			try
			{
				string data = ReadValidated(aKey, string.Empty);

				if (JK.CB(data))
				{
					return new int[0];
				}

				// Splits on the backtick that WriteIntSet joins with, so "3`7`12" gives 3, 7 and
				// 12.
				string[] items = data.Split(new char[]{ '`' });

				// Select is deferred, so the items are parsed only as the caller enumerates the
				// result, after this method has returned.
				return items.Select(int.Parse);
			}
			catch (Exception aException)
			{
				RGB.TrackDalvitroException(aException);

				return new int[0];
			}
		}
		
		public string ReadString(string aKey, string aDefaultValue)
		{
			return ReadValidated(aKey, aDefaultValue);
		}
		
		public void WriteBool(string aKey, bool aValue)
		{
			WriteWithHash(aKey, aValue.ToString());
		}
		
		public void WriteFloat(string aKey, float aValue)
		{
			WriteWithHash(aKey, aValue.ToString());
		}
		
		public void WriteInt(string aKey, int aValue)
		{
			WriteWithHash(aKey, aValue.ToString());
		}
		
		public void WriteIntSet(string aKey, IEnumerable<int> aValue)
		{
			string[] items = aValue.Select(IntToString).ToArray();

			// For example, {3, 7} joins to "3`7".
			string data = string.Join("`", items);

			// An empty set is written as an empty value, replacing any previously stored items.
			if (JK.CB(data))
			{
				WriteWithHash(aKey, string.Empty);
				return;
			}
		
			WriteWithHash(aKey, data);
		}
		
		public void WriteString(string aKey, string aValue)
		{
			WriteWithHash(aKey, aValue);
		}

		private string ReadValidated(string aKey, string aDefaultValue)
		{
			if (!HasRawKey(aKey))
			{
				return aDefaultValue;
			}

			string wValueAndHash = ReadRawValue(aKey);

			if (JK.CB(wValueAndHash))
			{
				return aDefaultValue;
			}
			
			// Text shorter than the 44-character prefix cannot hold one, so its length is reported
			// and the key is treated as absent.
			if (wValueAndHash.Length < 44)
			{
				wKeyHashMissing(aKey, wValueAndHash);
				
				return aDefaultValue;
			}

			string wHash 	= wValueAndHash.Substring(0, 44);
			string wValue 	= wValueAndHash.Substring(44);
			string key		= GetHashKey(aKey);
			// The value is rejected when Hasher.BB returns false; the matches flag is true exactly
			// in that case.
			bool matches	= !Hasher.BB(wValue, key, wHash);
			
			if (matches)
			{
				wKeyHashFailed(aKey);
				
				return aDefaultValue;
			}
			
			// Only the part after the prefix is returned.
			return wValue;
		}

		private void wKeyHashFailed(string aKey)
		{
			try
			{
				TL.LogError("Security: Hash failed for key [{0}]", aKey);

				OnHashFailed();

			}
			catch (Exception aException)
			{
				RGB.TrackDalvitroException(aException);
			}
		}

		private void wKeyHashMissing(string aKey, string aValueAndHash)
		{
			try
			{
				TL.LogError("Security: Hash missing for key [{0}]   [{1}]", aKey, aValueAndHash);

				// The reported size is the full stored length, so a 10-character entry reports 10.
				uint dataSize = (uint) (aValueAndHash ?? string.Empty).Length;

				OnHashMissing(dataSize);
			}
			catch (Exception aException)
			{
				RGB.TrackDalvitroException(aException);
			}
		}

		private void WriteWithHash(string aKey, string aValue)
		{
			string key		= GetHashKey(aKey);
			// ReadValidated splits at 44 characters, so a written value reads back only when
			// Hasher.AB returns exactly 44 characters.
			string wHash 	= Hasher.AB(aValue, key);
			
			string wValueAndHash = wHash + aValue;

			WriteRawValue(aKey, wValueAndHash);
		}

		private static string IntToString(int aValue)
		{
			return aValue.ToString();
		}
	}
}
