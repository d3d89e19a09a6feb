/*
 * A type that derives from VW and implements VZ and UW, with an empty constructor.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class YGE : VW, VZ, UW
	{
		public YGE ()
		: base()
		{
		}
	}



}
