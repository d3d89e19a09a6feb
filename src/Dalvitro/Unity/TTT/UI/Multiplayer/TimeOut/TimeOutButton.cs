/*
 * Builds a small clickable hand graphic inside an overlay group. Display slides it in from the
 * left, Hide slides it back off, and a tap or the native back action reaches the supplied
 * callback. Display pushes OnClick onto the back listener and Hide pops it, so the two are meant
 * to be called in pairs. Dispose removes any remaining registration before destroying the group.
 * Enabled gates both showing and clicking, while clickable blocks taps once Hide has started.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut
{
	public class TimeOutButton : ITimeOutButton
	{
		private readonly INativeBackListener backListener;
		private readonly Action onClick;
		private readonly Graphic hand;
		private readonly OverlayGroup instance;
        private bool clickable;

	    public static TimeOutButton Create(IInstance parent, Material material, INativeBackListener backListener, Action onClick)
	    {
    		return new TimeOutButton(parent, material, backListener, onClick);
	    }

        private TimeOutButton(IInstance parent, Material material, INativeBackListener backListener, Action onClick)
		{
			this.backListener = backListener;
			this.onClick = onClick;
			// The group starts at x = -100, off the left edge, so nothing is visible until Display
			// moves it.
			instance = new OverlayGroup("TimeOutButton", parent: parent, position: new SPoint(-100, 10));
			hand = instance.AddGraphic(material, ScorerAtlas.TimeOut, new SPoint(6, 10), null, default(Vector3), 2f, 1f, "Hand");
			hand.MakeClickable(OnClick);
            Enabled = true;
		}

		#region ITimeOutButton implementation

	    public bool Enabled { private get; set; }

        public void Display()
        {
            // A disabled button does not move and registers nothing with the back listener.
            if (!Enabled) return;
            clickable = true;
            instance.StopAllTweens();
            // Any running slide is stopped first, so a Display that interrupts a Hide takes over
            // cleanly. The group then eases over 0.5 s to 10 scaled units inside the usable
            // screen's left edge.
            instance.MoveTo(easeType: iTween.EaseType.easeInOutQuad, time: 0.5f, x: YScreen.Usable.Left + (float)(SY)10f);

            backListener.Push(OnClick);
        }

        public void Dispose()
		{
            backListener.EnsureNot(OnClick);
            instance.DisposeIfNotNull();
		}

        public void Hide()
        {
            backListener.Pop(OnClick);
            clickable = false;
            instance.StopAllTweens();
            // The linear 0.4 s slide ends at -100 scaled units, back off-screen.
            instance.MoveTo(easeType: iTween.EaseType.linear, time: 0.4f, x: -(float)(SY)100f);
        }

		#endregion

		private void OnClick()
        {
            if (!Enabled) return;
	        if (!clickable) return;
			// Any tween on the hand graphic is stopped before the callback runs.
			hand.StopAllTweens();
			onClick();
		}
	}
}
