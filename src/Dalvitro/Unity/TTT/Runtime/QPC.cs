/*
 * Builds queues through two factories that differ only in the PB they assign. Both pass view.KL
 * through a first adjustment that adds 407 and a second that subtracts 70 in WB or 167 in XB.
 */
using UnityEngine;
using Dalvitro.Unity;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class QPC : MPC
	{
		/// <summary>
		/// Private, so instances come only from WB or XB.
		/// </summary>
		private QPC(QD view, SM primary, SM secondary) : base(view, primary, secondary)
		{
		}

		public static QPC WB(QD view, SM primary, SM secondary)
		{
			QPC queue = new QPC(view, primary, secondary);
			queue.PB = LK.JB(LK.IB(view.KL, (float x) => x + 407f), (float y) => y - 70f);
			return queue;
		}

		public static QPC XB(QD view, SM primary, SM secondary)
		{
			QPC queue = new QPC(view, primary, secondary);
			queue.PB = LK.JB(LK.IB(view.KL, (float x) => x + 407f), (float y) => y - 167f);
			return queue;
		}
	}
}
