/*
 * Converts a Vector3 to and from twelve bytes: x, y and z as four-byte floats at offset, offset +
 * 4 and offset + 8.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public static class FNE
	{
		public static Vector3 AB(this byte[] data, int offset = 0) { return new Vector3(System.BitConverter.ToSingle(data, offset), System.BitConverter.ToSingle(data, offset + 4), System.BitConverter.ToSingle(data, offset + 8)); }
		public static byte[] BB(this Vector3 value) { return DWF.BB(TWF.GB(value.x), TWF.GB(value.y), TWF.GB(value.z)); }
	}
}
