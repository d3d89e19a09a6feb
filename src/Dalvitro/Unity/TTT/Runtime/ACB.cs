/*
 * Saves and loads the game state as a single file under the persistent data path. JB serializes
 * with MNE, Base64-encodes the bytes and writes a 44-character hash from ZNB in front of the text.
 * HB reverses this and throws if the text is shorter than the hash, if the hash does not verify,
 * or if the stored device identifier differs from the current one. GB stamps the device identifier
 * before saving and deletes the file for a null state. IB and KB read and write a separate XML
 * file, and EB deletes both files.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Dalvitro.Unity.TTT.DTO;
using ProtoBuf.Meta;
using Lanrimex.Unity.Extensions.ExceptionExtensions;
using Lanrimex.Unity.Extensions.GenericExtensions;

namespace Dalvitro.Unity.TTT.Runtime
{
	public static class ACB
	{
		private static string AB;

		private static readonly string BB;

		private static readonly string CB;

		static ACB()
		{
			BB = Path.Combine(UnityEngine.Application.persistentDataPath, "GameState");
			CB = Path.Combine(UnityEngine.Application.persistentDataPath, "GameState.xml");
		}

		public static bool DB => File.Exists(BB);

	    public static void EB()
		{
			try
			{
				File.Delete(CB);
				File.Delete(BB);
			}
			catch(Exception ex)
			{
				LHB.DB(ex);
			}
		}

		public static DVD FB()
		{
			if (File.Exists(BB))
			{
				return HB();
			}
			return null;
		}

		public static void GB(DVD a)
		{
			if(a == null)
			{
				if (File.Exists(BB))
				{
					File.Delete(BB);
				}
				return;
			}
			// Stamping here is what lets HB reject a file written on another device.
			a.AB = UnityEngine.SystemInfo.deviceUniqueIdentifier;
			JB(a);
		}

		private static DVD HB()
		{
			ZNB tacos = new ZNB();
			MNE func = new MNE();
			string data;
			using(StreamReader streamReader = File.OpenText(BB))
			{
				data = streamReader.ReadToEnd();
			}
			// Each rejection below is reported through LHB before throwing, so FB throws for a bad
			// file instead of returning null.
			if(data.Length < 44)
			{
				LHB.IHB.EHB.LB((uint) data.Length);
				throw new InvalidOperationException("Game State Hash Missing");
			}
			string hash = data.Substring(0, 44);
			string payload = data.Substring(44);
			// The hash covers the Base64 text, matching what JB hashed, not the decoded bytes.
			bool verified = tacos.BB(payload, "", hash);
			if(verified == false)
			{
				LHB.IHB.EHB.KB();
				throw new InvalidOperationException("Game State Hash Failed");
			}
			byte[] sourceString = Convert.FromBase64CharArray(payload.ToCharArray(), 0, payload.Length);
			using(MemoryStream memoryStream = new MemoryStream(sourceString))
			{
				DVD state = (DVD) func.Deserialize(memoryStream, null, typeof(DVD));
				if(state.AB != UnityEngine.SystemInfo.deviceUniqueIdentifier)
				{
					LHB.IHB.EHB.JB();
					throw new InvalidOperationException("Deserialised Game State has invalid DeviceId");
				}
				return state;
			}
		}

		private static DVD IB()
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(DVD));
			using(FileStream fileStream = File.OpenRead(CB))
			using(XmlReader xmlReader = XmlReader.Create(fileStream, new XmlReaderSettings { XmlResolver = null }))
			{
				return (DVD) xmlSerializer.Deserialize(xmlReader);
			}
		}

		private static void JB(DVD a)
		{
			MNE serializer = new MNE();
			byte[] src;
			using(MemoryStream memoryStream = new MemoryStream())
			{
				serializer.Serialize(memoryStream, a);
				// Rewind so the reader starts at the first serialized byte.
				memoryStream.Position = 0L;
				using(BinaryReader binaryReader = new BinaryReader(memoryStream))
				{
					src = binaryReader.ReadBytes((int) memoryStream.Length);
				}
			}
			string str = Convert.ToBase64String(src);
			ZNB tacos = new ZNB();
			string hash = tacos.AB(str, "");
			using(StreamWriter streamWriter = File.CreateText(BB))
			{
				streamWriter.Write(hash + str);
			}
		}

		private static void KB(DVD a)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(DVD));
			using(StreamWriter streamWriter = new StreamWriter(CB))
			{
				xmlSerializer.Serialize(streamWriter, a);
			}
		}
	}
}
