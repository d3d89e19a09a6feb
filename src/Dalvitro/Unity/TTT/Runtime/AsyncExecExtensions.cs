using System.Collections;
using Dalvitro.Unity;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Shorthand for starting enumerators on the shared AsyncExec instance.
	/// </summary>
	public static class AsyncExecExtensions
	{
		#region Coroutine

		/// <summary>
		/// Runs the coroutine.
		/// </summary>
		/// <returns>The coroutine.</returns>
		/// <param name="work">Work.</param>
		public static Coroutine RunCoroutine(this IEnumerator work)
		{
			return AsyncExec.Instance.Run(work);
		}

		#endregion
		
	}
}
