/*
 * Answers every byte request for a path with an empty array.
 */
namespace Dalvitro.Unity.TTT.Metro.Native
{
	public static class FileAdapter
	{
		public static byte[] GetBytes(string path)
		{
			// The path is never read, so null gives the same result.
			return new byte[0];
		}
	}
}
