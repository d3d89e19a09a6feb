/*
 * Decides whether each item's id earns a reward or a rejection, with at most one outcome per id.
 * GB registers an id, and only registered ids count. HB then rewards an id at the item's VL
 * position, and FB rejects one, whichever comes first. Later calls for that id do nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class RHC
	{
		private readonly Action<Vector3> rewardCallback;
		private readonly IList<String> registeredIds;
		private readonly IList<String> rewardedIds;
		private readonly IList<String> rejectedIds;
		private readonly Action rejectCallback;

		public RHC(Action<Vector3> rewardCallback, Action rejectCallback)
		{
			this.rewardCallback = rewardCallback;
			this.rejectCallback = rejectCallback;

			registeredIds = new List<String>();
			rewardedIds = new List<String>();
			rejectedIds = new List<String>();
		}

		public void FB(FJD item)
		{
			// Items that are null, have CM false or have no EP are ignored. The same guard is used
			// in GB and HB.
			if (item == null || item.CM == false || item.EP == null)
			{
				return;
			}

			var id = item.EP.Value.ToString();

			if (registeredIds.Contains(id) == false)
			{
				return;
			}

			if (rewardedIds.Contains(id))
			{
				return;
			}

			if (rejectedIds.Contains(id))
			{
				return;
			}

			// Recording the id here makes a later HB for the same id return early, so it cannot
			// also be rewarded.
			rejectedIds.Add(id);

			rejectCallback();
		}

		public void GB(FJD item)
		{
			if (item == null || item.CM == false || item.EP == null)
			{
				return;
			}

			var id = item.EP.Value.ToString();

			if (registeredIds.Contains(id))
			{
				return;
			}

			registeredIds.Add(id);
		}

		public void HB(FJD item)
		{
			if (item == null || item.CM == false || item.EP == null)
			{
				return;
			}

			var id = item.EP.Value.ToString();

			if (registeredIds.Contains(id) == false)
			{
				return;
			}

			if (rejectedIds.Contains(id))
			{
				return;
			}

			if (rewardedIds.Contains(id))
			{
				return;
			}

			// The id is added before the callback runs, so a repeated HB call for it returns
			// early.
			rewardedIds.Add(id);

			rewardCallback(item.VL);
		}
	}
}
