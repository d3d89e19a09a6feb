/*
 * Member-less type deriving from QKC and implementing WK.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ALC : QKC, WK
	{

	}
}
