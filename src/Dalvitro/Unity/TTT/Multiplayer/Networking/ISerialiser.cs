/*
 * Builds a byte message from typed values. Each Add returns a Serialiser.InnerSerialiser so calls
 * can be chained, and Serialise produces the final byte array. Vector3 has a second overload that
 * takes a byte scale.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
	public interface ISerialiser
	{
		Serialiser.InnerSerialiser Add(bool v);

		Serialiser.InnerSerialiser Add(byte v);

		Serialiser.InnerSerialiser Add(byte[] v);

		Serialiser.InnerSerialiser Add(IByteSerialisable v);

		Serialiser.InnerSerialiser Add(uint v);

		Serialiser.InnerSerialiser Add(float v);

		Serialiser.InnerSerialiser Add(Point v);

		Serialiser.InnerSerialiser Add(short v);

		Serialiser.InnerSerialiser Add(string v);

		Serialiser.InnerSerialiser Add(ushort v);

		Serialiser.InnerSerialiser Add(Vector3 v);

		Serialiser.InnerSerialiser Add(Vector3 v, byte scale);

		byte[] Serialise();
	}
}
