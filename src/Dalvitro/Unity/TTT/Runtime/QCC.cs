/*
 * Sealed OCC subclass implementing JL; adds no members of its own.
 */
using Dalvitro.Unity.TTT;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class QCC : OCC, JL
	{
	}
}
