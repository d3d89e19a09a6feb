/*
 * Holds a session's player id. A new id joins a GUID, a random uint and the seconds since startup
 * with "|". The id can also be read as text from a payload, and ToBytes encodes it back.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class P2SessionDetails : P2State
	{
		public P2SessionDetails()
		{
			var uid = StringUtils.Format("{0}|{1}|{2}", Guid.NewGuid().ToString(), (uint) UnityEngine.Random.Range(0.0f, (float) uint.MaxValue), Time.realtimeSinceStartup);
			PlayerId = uid;
		}

		public P2SessionDetails(P2PayloadReader reader)
		{
			PlayerId = reader.ReadText();
		}

		public string PlayerId { get; private set; }

		public byte[] ToBytes()
		{
			return Utils.MessageEncoding.GetBytes(Utils.Write(PlayerId));
		}
	}
}
