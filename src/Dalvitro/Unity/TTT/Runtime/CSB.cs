/*
 * Manages a reputation-gated badge. It unlocks at construction, or later through SB, once
 * reputation reaches settings.WB. Only after unlocking does it build a root object holding a
 * clickable badge sprite, an optional medal and a reputation label. OB, PB and QB do nothing while
 * locked and need Build to have run first, which RB or SB arrange; SB chains Build, Show and a
 * view reset for a fresh unlock. Clicking the badge stops its pulse and raises MB with
 * settings.WB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CSB : IDisposable
    {
        private readonly DSB settings;

        private Action<int> completed;

        private ASB pulse;

        private YL badge;

        private QD root;

        private SM badgeMaterial;

        private SM medalMaterial;

        private bool unlocked;
        public bool NB {
            get { return unlocked; }
            private set { unlocked = value; }
        }

        public CSB(DSB eventSettings, int reputation)
        {
            // Starts as an empty delegate so completed can be invoked even with no subscribers.
            completed = delegate { };
            settings = eventSettings;
            NB = (reputation >= eventSettings.WB);
        }

        private static YL CreateBadge(QD parent, SM material, DSB eventSettings, Action onClick)
        {
            string name = "ClubSpecialEvent";
            UnityEngine.Material mat = material.VB;
            QD container = parent;
            float depth = 10f;
            YL sprite = YL.LR(mat, eventSettings.VB, null, name, null, null, null, false, depth, container);
            JI.JB(sprite, onClick);
            return sprite;
        }

        private static void CreateReputationLabel(QD parent, DSB eventSettings)
        {
            string text = "Reputation";
            int reputation = eventSettings.RB;
            string text2 = reputation.ToString("N0");
            XD font = eventSettings.UB;
            UnityEngine.Color? color = UnityEngine.Color.white;
            QD container = parent;
            QG? tint = eventSettings.BC;
            UnityEngine.TextAlignment alignment = UnityEngine.TextAlignment.Center;
            UnityEngine.TextAnchor anchor = UnityEngine.TextAnchor.UpperCenter;
            float depth = 10f;
            VD.LR(text, text2, font, color, container, tint, 11f, null, anchor, alignment, depth);
        }

        private static SM CreateMedal(DSB eventSettings, QD parent)
        {
            SM medal = new TM(XQ.BP.BB, XQ.WQ.QP.DG).RB();
            YH frame;
            // Only SB values 1, 2 and 3 pick a frame; any other value returns null, which leaves
            // medalMaterial null and draws no medal.
            switch (eventSettings.SB)
            {
                case 1:
                    frame = YH.EB(VG.BB(164f), WG.BB(146f), VG.BB(62f), WG.BB(56f), false);
                    break;
                case 2:
                    frame = YH.EB(VG.BB(166f), WG.BB(206f), VG.BB(62f), WG.BB(56f), false);
                    break;
                case 3:
                    frame = YH.EB(VG.BB(123f), WG.BB(332f), VG.BB(62f), WG.BB(56f), false);
                    break;
                default:
                    return null;
            }
            string name = "Medal";
            UnityEngine.Material mat = medal.VB;
            QG tint = eventSettings.XB;
            QD container = parent;
            YL.LR(mat, frame, null, name, tint, null, 10f, container);
            return medal;
        }

        public event Action<int> MB
        {
            add
            {
                completed = (Action<int>)Delegate.Combine(completed, value);
            }
            remove
            {
                completed = (Action<int>)Delegate.Remove(completed, value);
            }
        }

        public void Dispose()
        {
            UJ.AB(settings);
            PM.AB<SM>(medalMaterial);
            UJ.AB(pulse);
            PM.AB<SM>(badgeMaterial);
            UJ.AB(badge);
            UJ.AB(root);
        }

        public void OB()
        {
            if (NB) {
                Show();
            }
        }

        public void PB()
        {
            if (NB) {
                pulse.LB();
                // Stops the pulse, then hands root to ZJ.EB with PlaceOffscreen as its last
                // argument, so root ends at the PlaceOffscreen position.
                ZJ.EB(root, 0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.4f, null, PlaceOffscreen);
            }
        }

        public void QB()
        {
            if (NB) {
                // Sets root directly to the same settings.YB.CB value that Show passes to its
                // tween, with no animation, then restarts the pulse.
                root.FM = settings.YB.CB;
                StartPulse();
            }
        }

        public void RB(Action onReady)
        {
            if (!NB) {
                onReady();
            } else {
                Build(onReady);
            }
        }

        public bool SB(int reputation, Action onDone)
        {
            // Returns false when the badge is already unlocked or reputation is still below the
            // threshold. A true result means the Build, Show and reset chain has started; onDone
            // runs in its last step, after ResetView.
            if (NB || reputation < settings.WB) {
                return false;
            }
            NB = true;
            MC.EB(Build).GB(Show).GB(() => {
                ResetView();
                onDone();
            }).FB(null);
            return true;
        }

        private void Show(Action onComplete = null)
        {
            // Resets root with ZJ.XB and ZJ.VB and puts the badge back on its own material. It
            // then starts root at the PlaceOffscreen position and tweens it with easeOutQuad
            // toward settings.YB.CB, starting the pulse alongside.
            ZJ.XB(root, true);
            ZJ.VB(root, 1f, true);
            badge.LL.renderer.material = badgeMaterial.VB;
            PlaceOffscreen();
            ZJ.JB(root, null, global::iTween.EaseType.easeOutQuad, null, null, null, 0.5f, null, settings.YB.CB, null, null, global::iTween.LoopType.none, onComplete, null);
            StartPulse();
        }

        private void StartPulse()
        {
            // When settings.ZB is false the pulse never starts, and LB calls on it then do
            // nothing.
            if (settings.ZB) {
                AK.AB(pulse.KB());
            }
        }

        private void Build(Action onReady)
        {
            root = new KI("SpecialEvent");
            badgeMaterial = new TM(XQ.BP.BB, settings.CC()).RB();
            badge = CreateBadge(root, badgeMaterial, settings, OnBadgeClicked);
            medalMaterial = CreateMedal(settings, root);
            // Repeats 10000 times with 0.7 s tweens and factors of 1, so every cycle is the same
            // and lasts 1.6 s including the 0.1 s pads; in practice LB ends it.
            pulse = new ASB(badge, 10000, 0.7f, 1f, settings.TB, 1f);
            CreateReputationLabel(root, settings);
            root.VL = QG.LB(settings.YB);
            KK.SB(root, settings.AC);
            // New objects wait at the PlaceOffscreen position until Show or QB moves them.
            PlaceOffscreen();
            onReady();
        }

        private void OnBadgeClicked()
        {
            pulse.LB();
            completed(settings.WB);
        }

        private void ResetView()
        {
            ES.MB.FB().WB(0f);
        }

        private void PlaceOffscreen()
        {
            root.FM = 0f - (badge.UM.CB + (float)WG.BB(WG.BB(200f)));
        }
    }
}
