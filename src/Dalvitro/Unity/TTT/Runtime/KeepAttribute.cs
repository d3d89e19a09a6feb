/*
 * Marker attribute usable on any target; Inherited = false keeps it off derived members.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	[AttributeUsage(AttributeTargets.All, Inherited = false)]
	public sealed class KeepAttribute : Attribute
	{
	}
}
