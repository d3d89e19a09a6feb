/*
 * Format and ToUtf8Bytes hand their arguments straight to the Fill and ToUtf8Bytes extensions from
 * Lanrimex.Core.Extensions.
 */
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
	public static class StringFormatHelpers
	{
		public static string Format(string format, params object[] args)
		{
			return format.Fill(args);
		}

		public static byte[] ToUtf8Bytes(string value)
		{
			return value.ToUtf8Bytes();
		}
	}
}
