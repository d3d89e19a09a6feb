/*
 * KCD's BB returns true only when y is at least 2.498 and GK.BB holds for x and z against one of
 * two bound pairs, the second mirroring the first in sign.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class KCD : XZC 
  {
    public KCD() {}
    
		protected override bool BB(float x, float y, float z) {
			var xInSyncPlayerScreenPosition =
				(GK.BB(x, -2.0f, -0.60f) && GK.BB(z, 2.65f, 4.50f)) ||
				(GK.BB(x, 0.60f, 2.00f) && GK.BB(z, -4.50f, -2.65f));
			var yInValid = y >= 2.498f;
			return xInSyncPlayerScreenPosition ? yInValid : false;
		}
  }
}
