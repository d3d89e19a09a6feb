/*
 * Builds the four hit targets under one newly created root node. It looks up the large, medium and
 * small child nodes and clones the medium one to get a second medium target. The same two KK
 * calls, with 180 and 0, are applied to all four. Each node is wrapped in an MGC with its own
 * radius and a multiplier label sized for it. HB, IB, JB and KB return the targets, and Dispose
 * disposes the root and drops the references.
 */
using System;
using Dalvitro.Unity.Service;
using Dalvitro.Unity.TTT.Config;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OGC : IDisposable
    {
        private MGC _pin1;
        private MGC _pin2;
        private MGC _pin3;
        private MGC _pin4;
        private readonly QD _targetRoot;

        public OGC()
        {
            _targetRoot = XQ.SO.LO.EB.BB(null, null, null, (WJ)null, (string)null, (QD)null, null, false);
            _targetRoot.FM = 4.25f;
            _targetRoot.GM = 0.134f;

            QD pin1Node = RK.HB(_targetRoot, "targetLarge");
            QD pin2Node = RK.HB(_targetRoot, "targetMedium");
            QD pin3Node = RK.HB(_targetRoot, "targetSmall");
            // Object.Instantiate copies the medium node together with its children, so the clone's
            // parts are found below under the same names.
            MN pin4Node = InstantiateClone(pin2Node, _targetRoot);

            KK.RB(pin1Node, 180f);
            KK.RB(pin2Node, 180f);
            KK.RB((QD)pin4Node, 180f);
            KK.RB(pin3Node, 180f);
            KK.BB(pin1Node, 0f);
            KK.BB(pin2Node, 0f);
            KK.BB((QD)pin4Node, 0f);
            KK.BB(pin3Node, 0f);

            // The radii 0.515, 0.369 and 0.257 are the hit radii; MGC.ZB accepts points within 1.1
            // times them.
            _pin1 = new MGC(0.515f, pin1Node, RK.HB(pin1Node, "targetTextLarge"),
                RK.HB(pin1Node, "targetLarge 1"), RK.HB(pin1Node, "targetShadowLarge"),
                GetPinTimeout(pin1Node));
            _pin2 = new MGC(0.369f, pin2Node, RK.HB(pin2Node, "targetTextMedium"),
                RK.HB(pin2Node, "targetMedium 1"), RK.HB(pin2Node, "targetShadowMedium"),
                GetMediumPinTimeout(pin2Node));
            // _pin3 wraps the clone and _pin4 the small node, so JB returns the second medium
            // target and KB returns the small one.
            _pin3 = new MGC(0.369f, pin4Node, RK.HB((QD)pin4Node, "targetTextMedium"),
                RK.HB((QD)pin4Node, "targetMedium 1"), RK.HB((QD)pin4Node, "targetShadowMedium"),
                GetMediumPinTimeout(pin4Node));
            _pin4 = new MGC(0.257f, pin3Node, RK.HB(pin3Node, "targetTextSmall"),
                RK.HB(pin3Node, "targetSmall 1"), RK.HB(pin3Node, "targetShadowSmall"),
                GetNoBallText(pin3Node));
        }

        /// <summary>
        /// Each label starts with empty text and gets a rotation built by LK.KB from (0, 180, 0).
        /// The three size helpers below differ only in the scale and offset they set afterwards.
        /// </summary>
        private static VD CreateTimeoutPinText(QD node)
        {
            var text = VD.LR("Multiplier", string.Empty, (XD)XQ.AO.LB(0.4f, Color.black),
                Color.white,
                node, new QG(0.7f, 0.13f), 1f, BNC.AB, TextAnchor.MiddleRight, TextAlignment.Right,
                10f, 1f, null, default(CCText.BoundingMode));
            ((SD)text).RL = LK.KB(new Vector3(0.0f, 180f, 0.0f));
            return text;
        }

        /// <summary>
        /// The source's LL GameObject is copied with Object.Instantiate, wrapped in MN, and its UL
        /// is set to the given parent.
        /// </summary>
        private static MN InstantiateClone(PD source, QD parent)
        {
            MN mn = new MN((GameObject)UnityEngine.Object.Instantiate(source.LL));
            ((SD)mn).UL = parent;

            return mn;
        }

        public MGC HB()
        {
            return _pin1;
        }

        public MGC IB()
        {
            return _pin2;
        }

        public MGC JB()
        {
            return _pin3;
        }

        public MGC KB()
        {
            return _pin4;
        }

        private VD GetPinTimeout(QD targetNode)
        {
            VD timeoutPinText = CreateTimeoutPinText(targetNode);
            ((SD)timeoutPinText).YL = new Vector3(0.3f, 0.3f, 0.0f);
            ((SD)timeoutPinText).QL = new Vector3(0.42f, 0.07f, 0.35f);

            return timeoutPinText;
        }

        private VD GetMediumPinTimeout(QD targetNode)
        {
            VD timeoutPinText = CreateTimeoutPinText(targetNode);

            ((SD)timeoutPinText).YL = new Vector3(0.23f, 0.23f, 0.0f);
            ((SD)timeoutPinText).QL = new Vector3(0.3f, 0.075f, 0.35f);

            return timeoutPinText;
        }

        private VD GetNoBallText(QD targetNode)
        {
            VD timeoutPinText = CreateTimeoutPinText(targetNode);
            ((SD)timeoutPinText).YL = new Vector3(0.15f, 0.15f, 0.0f);
            ((SD)timeoutPinText).QL = new Vector3(0.25f, 0.055f, 0.35f);

            return timeoutPinText;
        }

        /// <summary>
        /// Disposes only the root through UJ.AB; the four MGC objects' own Dispose is not called
        /// here, only their references are cleared.
        /// </summary>
        public void Dispose()
        {
            UJ.AB((IDisposable)_targetRoot);
            _pin1 = null;
            _pin2 = null;
            _pin3 = null;
            _pin4 = null;
        }
    }
}
