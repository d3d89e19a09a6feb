/*
 * Shows a "TimeOutButton" with a hand sprite and calls onPressed when the button is tapped or when
 * pressEvents invokes HandlePress. IB slides the container in and passes HandlePress to
 * pressEvents.DB. JB slides it out and passes HandlePress to pressEvents.CB. Presses count only
 * while HB is true and the button is shown.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NXF : MXF, IDisposable
    {
        private readonly UBB pressEvents;
        private readonly Action onPressed;
        private readonly LL button;
        private readonly AI container;
        private bool shown;
        private bool enabled;

        private NXF(OD parent, Material material, UBB pressEvents, Action onPressed)
        {
            this.pressEvents = pressEvents;
            this.onPressed = onPressed;
            container = new AI("TimeOutButton", null, MG.CB(new MG(-100f, 10f)), parent);
            button = JVF.FB(container, material, ER.XC, MG.CB(new MG(6f, 10f)), default, Vector3.zero, 2f, 1f, "Hand");
            ZH.JB(button, HandlePress);
            HB = true;
        }

        public static NXF GB(OD parent, Material material, UBB pressEvents, Action onPressed) => new NXF(parent, material, pressEvents, onPressed);

        public bool HB
        {
            private get => enabled;
            set => enabled = value;
        }

        public void IB()
        {
            // With HB false, IB does nothing, so the button never slides in and every press stays
            // ignored.
            if (!HB) return;
            shown = true;
            NJ.XB(container, true);
            ZH.QB(container, null, iTween.EaseType.easeInOutQuad, null, null, 0.5f, VHG.RB.JB + (float)OG.BB(OG.BB(10f)));
            pressEvents.DB(HandlePress);
        }

        public void Dispose()
        {
            pressEvents.BB(HandlePress);
            IJ.AB(container);
        }

        public void JB()
        {
            pressEvents.CB(HandlePress);
            // Clearing shown before the 0.4 s slide-out means presses made during the slide are
            // ignored.
            shown = false;
            NJ.XB(container, true);
            ZH.QB(container, null, iTween.EaseType.linear, null, null, 0.4f, -(float)OG.BB(OG.BB(100f)));
        }

        private void HandlePress()
        {
            if (!HB) return;
            if (!shown) return;
            NJ.XB(button, true);
            onPressed();
        }
    }
}
