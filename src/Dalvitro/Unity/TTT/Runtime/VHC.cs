/*
 * Moves the value LB by step or minus step once every interval calls to RB, flipping the direction
 * when EK.AB of LB reaches threshold. SB picks step, interval, threshold and the NB and OB
 * properties for an SGC level. The constructor sets defaults and then applies SGC.AB.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VHC : FSB
    {
        private float step;
        private int counter;
        private int direction;
        private int interval;
        private float threshold;

        /// <summary>
        /// SB(SGC.AB) changes OB to 60 but leaves NB at 70, since that case sets no NB. It also
        /// sets interval, which RB divides by, so interval is never 0 after construction.
        /// </summary>
        public VHC()
        {
            NB = 70;
            this.OB = 80;
            this.direction = 1;
            this.SB(SGC.AB);
        }

        public float LB { get; set; }

        /// <summary>
        /// Always reads true; assignments are ignored.
        /// </summary>
        public bool MB
        {
            get { return true; }
            set { }
        }

        public float NB { get; set; }
        public float OB { get; set; }
        public Vector2 PB { get; set; }
        public float QB { get; set; }

        /// <summary>
        /// Worked example: with interval 3, calls 1 and 2 return early and call 3 acts. The move
        /// itself is delayed through LJ.AB(0.2f) and applied by Advance.
        /// </summary>
        public void RB()
        {
            this.counter += 1;
            if (this.counter % this.interval != 0)
            {
                return;
            }

            if (EK.AB(this.LB) >= this.threshold)
            {
                this.direction = EK.UB(this.direction);
            }

            LJ.AB(0.2f).BB(this.Advance);
        }

        public void SB(SGC inLevel)
        {
            switch (inLevel)
            {
                case SGC.AB:
                    // A step of 0 means Advance never changes LB at this level.
                    this.step = 0;
                    this.interval = 3;
                    this.threshold = 0.2f;
                    this.OB = 60;
                    break;

                case SGC.BB:
                    this.step = 0.2f;
                    this.interval = 3;
                    this.threshold = 0.4f;
                    this.NB = 75;
                    this.OB = 58;
                    break;

                case SGC.CB:
                    this.step = 0.2f;
                    this.interval = 2;
                    this.threshold = 0.6f;
                    this.NB = 80;
                    this.OB = 56;
                    break;

                case SGC.DB:
                    this.step = 0.2f;
                    this.interval = 1;
                    this.threshold = 0.8f;
                    this.NB = 90;
                    this.OB = 56;
                    break;

                // Levels beyond DB share DB's settings except NB, which becomes 100.
                default:
                    this.step = 0.2f;
                    this.interval = 1;
                    this.threshold = 0.8f;
                    this.NB = 100;
                    this.OB = 56;
                    break;
            }
        }

        private void Advance()
        {
            this.LB += this.step * this.direction;
        }
    }
}
