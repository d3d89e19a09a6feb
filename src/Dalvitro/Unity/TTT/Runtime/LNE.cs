/*
 * View subclass whose XO override supplies the shader held at LQ.LO.BB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class LNE : KHB
	{
		protected override Shader XO()
		{
			return LQ.LO.BB;
		}
	}
}
