using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
	public static class VWF
	{
		public static string CB(string format, params object[] args)
		{
			return format.Fill(args);
		}

		public static byte[] FB(string value)
		{
			return value.ToUtf8Bytes();
		}
	}
}
