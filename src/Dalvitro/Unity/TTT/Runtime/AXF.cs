/*
 * Draws a four-bar signal-strength gauge from the "StrengthMonitor" prefab, with an antenna sprite
 * that blinks at level zero. BK reads strengthProvider on every 90th call, maps the value to a
 * level from 0 to 4, and redraws only when that level changed. NK, TK, QK, BY and CY move or fade
 * root between hiddenPosition and shownPosition. AY and ZX tween it between shownPosition.BB and
 * shownPosition.BB plus raiseOffset. The visible and raised flags make a repeated NK, TK, QK, AY
 * or ZX call do nothing until its opposite runs.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AXF : EN
    {
        private readonly OD[] bars;
        private readonly IG shownPosition;
        private readonly float raiseOffset;
        private readonly AntennaBlinker antennaBlinker;
        private readonly OD root;
        private readonly Func<float> strengthProvider;
        private readonly IG hiddenPosition;
        private int frameCounter;
        /// <summary>
        /// Null until the first poll, so the first computed level always counts as a change and is
        /// applied, even when it is 0.
        /// </summary>
        private int? currentLevel;
        private bool raised;
        private bool visible;

        public AXF(RC owner, OD parent, Func<float> strengthProvider, IG hiddenPosition, IG shownPosition, float raiseOffset = 0f) : base(owner)
        {
            this.strengthProvider = strengthProvider;
            this.hiddenPosition = hiddenPosition;
            this.shownPosition = shownPosition;
            this.raiseOffset = raiseOffset;
            var prefab = LQ.CO.BB;
            var layer = OL.FB;
            var position = IG.LB(hiddenPosition);
            var scale = new Vector3((float) NG.BB(NG.BB(0.5f)), (float) OG.BB(OG.BB(0.5f)), 1f);
            this.root = IJ.BB<OD>(prefab.BB(position, null, null, layer, "StrengthMonitor", parent, scale, true), owner);
            YJ.KB(this.root, 180f);
            var atlas = IJ.BB<HM>(new IM(LQ.LO.BB, LQ.KQ.AC).LB(), owner);
            bars = new OD[4];
            for (var index = 0; index < bars.Length; index++)
            {
                bars[index] = FK.HB(this.root, XJ.BB("bar_{0}", index + 1));
                FK.DB(bars[index], atlas);
            }
            var antenna = FK.DB(FK.HB(this.root, "antenna"), atlas);
            FK.DB(FK.HB(this.root, "empty"), atlas);
            antennaBlinker = new AntennaBlinker(this, antenna);
        }

        public void ZX()
        {
            if (!raised) return;
            raised = false;
            NJ.JB(this.root, null, iTween.EaseType.linear, null, null, null, 0.5f, this.shownPosition.BB);
        }

        public void NK()
        {
            if (this.visible) return;
            // Unlike TK, which only tweens, NK also calls base.TO(); QK is the method that calls
            // base.WO().
            base.TO();
            this.visible = true;
            NJ.JB(this.root, null, iTween.EaseType.linear, null, null, IG.LB(this.shownPosition), 0.5f);
        }

        public void AY()
        {
            if (raised) return;
            raised = true;
            NJ.JB(this.root, null, iTween.EaseType.linear, null, null, null, 0.5f, this.shownPosition.BB + this.raiseOffset);
        }

        public void BY(float delay)
        {
            // BY sets visible only in OnShown, once the fade to 1 finishes. CY clears visible at
            // once, before its fade to 0 starts.
            NJ.XB(this.root, true);
            NJ.EB(this.root, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, delay, null, OnShown);
        }

        public void CY(float delay)
        {
            visible = false;
            NJ.XB(this.root, true);
            NJ.EB(this.root, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, delay);
        }

        public void QK()
        {
            if (!visible) return;
            base.WO();
            visible = false;
            NJ.XB(this.root, true);
            NJ.JB(this.root, null, iTween.EaseType.linear, null, null, IG.LB(hiddenPosition), 0.5f);
        }

        public void TK()
        {
            if (visible) return;
            visible = true;
            NJ.JB(this.root, null, iTween.EaseType.linear, null, null, IG.LB(this.shownPosition), 0.5f);
        }

        protected override void BK()
        {
            // The counter is reset after each poll, so the provider is read on every 90th call and
            // the counter never goes past 90.
            if ((++frameCounter)%90 != 0) return;
            var level = ToLevel(strengthProvider.Invoke());
            if (level != currentLevel)
                ApplyLevel(level);
            frameCounter = 0;
        }

        /// <summary>
        /// The bands are half-open: below 0.15 gives 0, [0.15, 0.4) gives 1, [0.4, 0.7) gives 2,
        /// [0.7, 0.9) gives 3, and anything else gives 4. So 0.5 maps to 2, and NaN, which fails
        /// every comparison, maps to 4.
        /// </summary>
        private int ToLevel(float strength)
        {
            if (strength < 0.15f)
                return 0;
            if (strength < 0.4f)
                return 1;
            if (strength < 0.7f)
                return 2;
            return strength < 0.9f ? 3 : 4;
        }

        private void UpdateBars(int level)
        {
            // Walks from the top bar down. Once index + 1 equals level, that bar and every lower
            // one get SM(0f), and the rest get RM(0f). For level 2, bars[3] and bars[2] get RM
            // while bars[1] and bars[0] get SM. Level 0 never matches, so all four bars get RM.
            var lit = false;
            for (var index = bars.Length - 1; index >= 0; index--)
            {
                if (index + 1 == level)
                    lit = true;
                if (lit)
                    bars[index].SM(0f);
                else
                    bars[index].RM(0f);
            }
        }

        private void ApplyLevel(int level)
        {
            // The blinker is switched before the bars change. currentLevel is stored last, so BK
            // compares against the level actually drawn.
            if (level == 0)
                antennaBlinker.StartBlinking();
            else
                antennaBlinker.StopBlinking();
            UpdateBars(level);
            currentLevel = level;
        }

        private void OnShown() => visible = true;

        /// <summary>
        /// StartBlinking puts a private material on the antenna's renderer; it carries the
        /// original's main texture. BK sets that material's _Color from integer frame division:
        /// calls 0–29 give (1,0,0), calls 30–59 give (1,1,1), and so on. StopBlinking restores the
        /// shared original material.
        /// </summary>
        private sealed class AntennaBlinker : EN
        {
            private readonly OD antenna;
            private readonly Material blinkMaterial;
            private readonly Material originalMaterial;
            private int frameCounter;

            public AntennaBlinker(RC owner, OD antenna) : base(owner)
            {
                this.antenna = antenna;
                originalMaterial = ((ND) antenna).TL.GetComponent<Renderer>().sharedMaterial;
                blinkMaterial = new Material(LQ.LO.EB) {mainTexture = originalMaterial.mainTexture};
            }

            public void StartBlinking()
            {
                ((ND) antenna).TL.GetComponent<Renderer>().material = blinkMaterial;
                base.TO();
            }

            public void StopBlinking()
            {
                base.WO();
                ((ND) antenna).TL.GetComponent<Renderer>().material = originalMaterial;
            }

            protected override void BK()
            {
                var c = (frameCounter++/30)%2;
                blinkMaterial.SetColor("_Color", new Color(1f, c, c));
            }
        }
    }
}
