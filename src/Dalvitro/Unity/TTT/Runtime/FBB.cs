/*
 * Fetches the JMF from OD.DB<FU>().BB() on first read and caches it; a null result is fetched
 * again on the next read.
 */
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public static class FBB
	{
		private static JMF AB;

	    public static JMF BB
	    {
		    get { return AB ?? (AB = OD.DB<FU>().BB()); }
	    }
	}
}
