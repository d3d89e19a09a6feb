/*
 * A sealed GYB that also implements JL; its only member is an empty public constructor.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Unity;
using Dalvitro.Unity.TTT.Serializer;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class HYB : GYB, JL
	{
		#region Finalization & Constructors & Operators

		public HYB()
		{
		}
		#endregion
	}
}
