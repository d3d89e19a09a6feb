/*
 * Provides dialogue content with a single button. DSE draws the styled text and a horizontally
 * centred button whose click runs BC and then the button action. ESE is the same content with the
 * button text fixed to "continue".
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
    public class DSE : CSE
    {
        private readonly string _buttonText;
        private readonly Action _onButton;
        private readonly Action _onClose;
        private readonly YH _style;

        /// <summary>
        /// With no close action i, closing runs the button action d, and with no style h the AOD.BB
        /// style is used.
        /// </summary>
        public DSE(string a, string b, string c, Action d, float e = 15f, YD f = null, bool g = true, YH? h = null, Action i = null) : base(a, b, e, f, g)
        {
            _buttonText = c;
            _onButton = d;
            _onClose = i ?? d;
            _style = h ?? AOD.BB;
        }

        public override void RB()
        {
            SB();
        }

        protected override void SB()
        {
            _onClose();
        }

        protected override void WB(EZB a)
        {
            EC(_style);
            DC();
            FC(EB);
            CC(AB, CB, BB);
            FDF.PB(HB, _buttonText, () =>
            {
                BC();
                _onButton();
            }, 2f, new QG(a.UM.DB / 2f, a.UM.CB - (float)WG.BB(WG.BB(70f))), null, "TextButton");
        }
    }

    public sealed class ESE : DSE
    {
        public ESE(string a, string b, Action c, float d = 15f, YD e = null, bool f = true, YH? g = null, Action h = null) :
            base(a, b, "continue", c, d, e, f, g, h)
        {
        }
    }
}
