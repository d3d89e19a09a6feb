/*
 * Keeps a view tied to a WKD player. EB scales the view's YL offset by the player's distance from
 * a given position, then sets the view's rotation from the player's IO Euler angles passed through
 * LK.HB with a lambda that adds 90.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class GFD
	{
		private readonly WKD player;
		private readonly QD view;
		private readonly Vector3 baseOffset;
		public GFD(WKD player)
		{
			this.player = player;
			this.view = player.RV;
			baseOffset = this.view.YL;
		}
		public void EB(Vector3 position)
		{
			this.UpdateOffset(position);
			this.UpdateRotation();
		}
		private void UpdateRotation()
		{
			QD target = this.view;
			Vector3 angles = player.IO.RL.eulerAngles;
			target.RL = LK.KB(LK.HB(angles, v => v + 90f));
		}
		private void UpdateOffset(Vector3 position)
		{
			// Scaling always starts from baseOffset captured at construction, so repeated calls
			// don't compound. Example: distance 0.9 gives 1.5 before GK.CB with 2.5, and y stays
			// fixed.
			float distance = GK.FB(LK.IB(player.VL - position, 0f).magnitude, 0f);
			float factor = GK.CB(1f + distance / 1.8f, 2.5f);
			this.view.YL = new Vector3(baseOffset.x * factor, baseOffset.y, baseOffset.z * factor);
		}
	}
}
