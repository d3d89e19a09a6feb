/*
 * A do-nothing SXB: SB always reports 0, and every method returns without using its arguments.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class EYB : SXB, IDisposable
	{
		#region Finalization & Constructors & Operators

		public EYB()
		{}
		#endregion
		#region IDisposable Members

		public void Dispose()
		{}
		#endregion
		#region Read-only properties

		public float SB
		{
			get
			{
				return 0f;
			}
		}
		#endregion
		#region Methods

		public void TB()
		{
		}
		public void UB()
		{
		}
		public void VB()
		{
		}
		/// <summary>
		/// Ignores all five arguments, so neither onImpact nor doBounce is ever invoked.
		/// </summary>
		public void WB(Func<Vector3> parabola,
		               Func<Vector3> tableBounce,
		               Vector3 destination,
		               Action<Vector3> onImpact,
		               Action doBounce)
		{
		}
		public void XB()
		{
		}
		#endregion
	}
}
