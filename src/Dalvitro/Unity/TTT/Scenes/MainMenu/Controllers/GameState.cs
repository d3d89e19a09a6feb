/*
 * Persists a SavedGameState to one file under the app's persistent data path. Writing serialises
 * the state with TTTSerializer, Base64-encodes the bytes and prefixes the text with a salted hash
 * from Hasher. Reading treats the first 44 characters as that hash, verifies it against the rest,
 * then decodes and deserialises. A null state deletes the file instead of writing. XML helpers use
 * a separate GameState.xml path, which DeleteFromDisk also removes.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Serializer;
using ProtoBuf;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
	public static class GameState
	{
		private const string salt = "GAME_STATE_SALT_PLACEHOLDER";
		private static readonly string path = Path.Combine(UnityEngine.Application.persistentDataPath, "GameState");
		private static readonly string pathXml = Path.Combine(UnityEngine.Application.persistentDataPath, "GameState.xml");

		public static bool Available
		{
			get
			{
				// Only checks that the binary file exists, not that it will pass the hash check.
				return File.Exists(path);
			}
		}

		public static void DeleteFromDisk()
		{
			// Both deletes share one try, so any exception is swallowed. If the XML delete throws,
			// the binary file is left in place.
			try
			{
				File.Delete(pathXml);
				File.Delete(path);
			}
			catch (Exception)
			{
			}
		}

		public static SavedGameState ReadFromDisk()
		{
			// Returns null when no file exists, but a file with a bad or missing hash throws
			// instead.
			if (File.Exists(path))
			{
				return ReadBinary();
			}
			return null;
		}

		public static void WriteToDisk(SavedGameState state)
		{
			// A null state clears any existing save rather than writing an empty one.
			if (state == null)
			{
				if (File.Exists(path))
				{
					File.Delete(path);
				}
				return;
			}
			WriteBinary(state);
		}

		private static SavedGameState ReadBinary()
		{
			var hasher = new Hasher();
			var serializer = new TTTSerializer();
			string hashAndData;
			using (StreamReader openText = File.OpenText(path))
			{
				hashAndData = openText.ReadToEnd();
			}
			// The first 44 characters are taken as the hash, so shorter content cannot hold both
			// hash and data.
			if (hashAndData.Length < 44)
			{
				throw new InvalidOperationException("Game State Hash Missing");
			}
			string hash = hashAndData.Substring(0, 44);
			string data = hashAndData.Substring(44);
			// Any change to either part makes verification fail. The result is an exception rather
			// than null.
			if (!hasher.VerifyHash(data, salt, hash))
			{
				throw new InvalidOperationException("Game State Hash Failed");
			}
			// The text after the hash is the Base64 produced by WriteBinary, decoded back to the
			// serialised bytes.
			using (var memoryStream = new MemoryStream(Convert.FromBase64CharArray(data.ToCharArray(), 0, data.Length)))
			{
				return (SavedGameState) serializer.Deserialize(memoryStream, null, typeof (SavedGameState));
			}
		}

		private static SavedGameState ReadXml()
		{
			var serializer = new XmlSerializer(typeof (SavedGameState));
			using (FileStream fileStream = File.OpenRead(pathXml))
			{
				return (SavedGameState) serializer.Deserialize(fileStream);
			}
		}

		private static void WriteBinary(SavedGameState state)
		{
			byte[] array;
			var serializer = new TTTSerializer();
			using (var memoryStream = new MemoryStream())
			{
				serializer.Serialize(memoryStream, state);
				// Rewound so the reader copies the serialised bytes from the start.
				memoryStream.Position = 0;
				using (var binaryReader = new BinaryReader(memoryStream))
				{
					array = binaryReader.ReadBytes((int) memoryStream.Length);
				}
			}
			string text = Convert.ToBase64String(array);
			var hasher = new Hasher();
			// The hash covers the Base64 text, the same string ReadBinary later verifies.
			string contents = hasher.HashToString(text, salt);
			using (StreamWriter streamWriter = File.CreateText(path))
			{
				// Hash and data are written with no separator. ReadBinary splits them at a fixed
				// 44 characters.
				streamWriter.Write(contents + text);
			}
		}

		private static void WriteXml(SavedGameState state)
		{
			var serializer = new XmlSerializer(typeof(SavedGameState));
			using (var streamWriter = new StreamWriter(pathXml))
			{
				serializer.Serialize(streamWriter, state);
			}
		}
	}
}
