/*
 * Shows a fixed message screen saying the Google Play store reports the game as not purchased.
 * Closing the screen passes onClosed to HG.BB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class TRD : SZ
	{
		public void AB(Action onClosed)
		{
			Action<TD> content = DND.OX("The Google Play store says you haven't purchased this game.\n\nPlease check that you're signed in to your phone with the\nGoogle account you used to purchase this game.\n\nIf you think this message is wrong then please contact the\nGoogle Play store.\n\nYou can still play Quick Game until your problem is fixed.", "TextLabel", null, 23f, null, 0f, null, null, null, 4f);
			DND.QX("UnlicensedMessageScreen", "Sorry ...", content, 16, () => HG.BB(onClosed), null, true, 24, GND.Ok, 15f);
		}
	}
}
