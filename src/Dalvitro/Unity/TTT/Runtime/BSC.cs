/*
 * Drives one career tier's binder: it locates child objects by path under a root object, animates
 * the binder's mid and top flaps open and closed, and holds the eight level entries for its tier.
 * The level array is built by UB from the externally assigned RQC in NB, so NB must be set before
 * UB runs. Each level's selection event is forwarded through KB, while PB and RB update levels by
 * their ZB index. QB and TB save the flaps' angles, which OB later restores, and Dispose releases
 * the levels.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Runtime;
    using Dalvitro.Unity.TTT.DTO;
    using System;
    using UnityEngine;

    public sealed class BSC : IDisposable
    {
        /// <summary>
        /// Resolved once in the constructor from the prefix, e.g. prefix "X" gives
        /// "BINDER_BOT/X_LEVEL_CONTENT".
        /// </summary>
        private readonly QD levelContent;
        private readonly SZB tier;
        private readonly Func<NN> resourcesFactory;
        /// <summary>
        /// Starts as an empty delegate, so forwarding a selection works even with no subscribers.
        /// </summary>
        private Action<int> levelSelected = delegate { };
        /// <summary>
        /// Z rotations captured by QB or TB and restored by OB; both are 0 until one of those runs.
        /// </summary>
        private float midAngle;
        private float topAngle;

        public BSC(QD root, string prefix, SZB tier, Func<NN> resourcesFactory)
        {
            this.tier = tier;
            this.resourcesFactory = resourcesFactory;
            this.LB = root;
            this.levelContent = RK.HB(this.LB, JK.BB("BINDER_BOT/{0}_LEVEL_CONTENT", prefix));
        }

        public event Action<int> KB
        {
            add
            {
                this.levelSelected += value;
            }
            remove
            {
                this.levelSelected -= value;
            }
        }

        public QD LB
        {
            get;
            private set;
        }

        public WSC[] MB
        {
            get;
            private set;
        }

        /// <summary>
        /// Assigned from outside. UB reads BB[0] to BB[7] from it, so it must be set first and hold
        /// at least eight entries.
        /// </summary>
        public RQC NB
        {
            get;
            set;
        }

        /// <summary>
        /// Tweens both flaps back to the saved angles over 0.7 seconds after the given delay, then
        /// plays a sound.
        /// </summary>
        public void OB(float delay = 0f)
        {
            QD mid = RK.HB(this.LB, "BINDER_BOT/BINDER_MID");
            QD top = RK.HB(this.LB, "BINDER_BOT/BINDER_MID/BINDER_TOP");
            ZJ.SB(mid, delay, iTween.EaseType.easeInOutQuad, true, iTween.LoopType.none, 0.7f, null, null, null, this.midAngle, null);
            ZJ.SB(top, delay, iTween.EaseType.easeInOutQuad, true, iTween.LoopType.none, 0.7f, null, null, null, this.topAngle, null);
            ES.MB.NB().WB(0f);
        }

        public void Dispose() => this.WB();

        /// <summary>
        /// Example: with progress 3, every level whose YB is false and whose ZB is 0 to 3 gets BC.
        /// The sound plays once, only if at least one level changed, and the result reports whether
        /// any did.
        /// </summary>
        public bool PB(int progress)
        {
            bool unlocked = false;
            foreach (WSC level in this.MB)
            {
                if (!level.YB && level.ZB <= progress)
                {
                    unlocked = true;
                    level.BC();
                }
            }
            if (unlocked)
            {
                ES.MB.WB().WB(0f);
            }
            return unlocked;
        }

        /// <summary>
        /// Saves the current angles for OB, then tweens both flaps to 91 degrees over 0.7 seconds.
        /// </summary>
        public void QB()
        {
            QD mid = RK.HB(this.LB, "BINDER_BOT/BINDER_MID");
            QD top = RK.HB(this.LB, "BINDER_BOT/BINDER_MID/BINDER_TOP");
            this.midAngle = mid.RL.eulerAngles.z;
            this.topAngle = top.RL.eulerAngles.z;
            ZJ.SB(mid, null, iTween.EaseType.easeInOutQuad, true, iTween.LoopType.none, 0.7f, null, null, null, 91f, null);
            ZJ.SB(top, null, iTween.EaseType.easeInOutQuad, true, iTween.LoopType.none, 0.7f, null, null, null, 91f, null);
            ES.MB.DB().WB(0f);
        }

        /// <summary>
        /// Applies AC to every level whose ZB matches, not only the first.
        /// </summary>
        public void RB(int index)
        {
            foreach (WSC level in this.MB)
            {
                if (level.ZB == index)
                {
                    level.AC();
                }
            }
        }

        /// <summary>
        /// Calls KM on the normal mid and top and LM on the locked ones; XB does the reverse.
        /// </summary>
        public void SB()
        {
            RK.HB(this.LB, "BINDER_BOT/BINDER_MID").KM(0f);
            RK.HB(this.LB, "BINDER_BOT/BINDER_MID/BINDER_TOP").KM(0f);
            RK.HB(this.LB, "BINDER_BOT/BINDER_MID_LOCKED").LM(0f);
            RK.HB(this.LB, "BINDER_BOT/BINDER_MID_LOCKED/BINDER_TOP_LOCKED").LM(0f);
        }

        /// <summary>
        /// Saves the angles like QB but sets 91 degrees at once, with no tween or sound.
        /// </summary>
        public void TB()
        {
            QD mid = RK.HB(this.LB, "BINDER_BOT/BINDER_MID");
            QD top = RK.HB(this.LB, "BINDER_BOT/BINDER_MID/BINDER_TOP");
            this.midAngle = mid.RL.eulerAngles.z;
            this.topAngle = top.RL.eulerAngles.z;
            KK.KB(mid, 91f);
            KK.KB(top, 91f);
        }

        /// <summary>
        /// The resources factory runs on every call, and its result goes to WSC.VB. Each tier uses
        /// the same eight templates in its own order. A tier outside the three cases leaves MB
        /// unchanged, and the subscription below would then fail on null.
        /// </summary>
        public void UB()
        {
            NN resources = this.resourcesFactory();
            WSC.VB(resources);
            switch (this.tier)
            {
                case SZB.AB:
                    this.MB = new WSC[]
                    {
                        new WSC(this.NB.BB[0], this.levelContent, "E01_{0}_training_001"),
                        new WSC(this.NB.BB[1], this.levelContent, "E03_{0}_tournament_001"),
                        new WSC(this.NB.BB[2], this.levelContent, "E02_{0}_mini_001"),
                        new WSC(this.NB.BB[3], this.levelContent, "E06_{0}_throwdown_002"),
                        new WSC(this.NB.BB[4], this.levelContent, "E05_{0}_training_002"),
                        new WSC(this.NB.BB[5], this.levelContent, "E04_{0}_throwdown_001"),
                        new WSC(this.NB.BB[6], this.levelContent, "E07_{0}_tournament_003"),
                        new WSC(this.NB.BB[7], this.levelContent, "E08_{0}_mini_002")
                    };
                    break;
                case SZB.BB:
                    this.MB = new WSC[]
                    {
                        new WSC(this.NB.BB[0], this.levelContent, "E01_{0}_training_001"),
                        new WSC(this.NB.BB[1], this.levelContent, "E09_{0}_tournament_002"),
                        new WSC(this.NB.BB[2], this.levelContent, "E02_{0}_mini_001"),
                        new WSC(this.NB.BB[3], this.levelContent, "E04_{0}_throwdown_001"),
                        new WSC(this.NB.BB[4], this.levelContent, "E05_{0}_training_002"),
                        new WSC(this.NB.BB[5], this.levelContent, "E06_{0}_throwdown_002"),
                        new WSC(this.NB.BB[6], this.levelContent, "E07_{0}_tournament_003"),
                        new WSC(this.NB.BB[7], this.levelContent, "E08_{0}_mini_002")
                    };
                    break;
                case SZB.CB:
                    this.MB = new WSC[]
                    {
                        new WSC(this.NB.BB[0], this.levelContent, "E05_{0}_training_002"),
                        new WSC(this.NB.BB[1], this.levelContent, "E09_{0}_tournament_002"),
                        new WSC(this.NB.BB[2], this.levelContent, "E08_{0}_mini_002"),
                        new WSC(this.NB.BB[3], this.levelContent, "E06_{0}_throwdown_002"),
                        new WSC(this.NB.BB[4], this.levelContent, "E01_{0}_training_001"),
                        new WSC(this.NB.BB[5], this.levelContent, "E04_{0}_throwdown_001"),
                        new WSC(this.NB.BB[6], this.levelContent, "E07_{0}_tournament_003"),
                        new WSC(this.NB.BB[7], this.levelContent, "E02_{0}_mini_001")
                    };
                    break;
            }
            BK.AB(this.MB, delegate(WSC level)
            {
                level.XB += this.OnLevelSelected;
            });
        }

        /// <summary>
        /// Requires UB to have run first, since MB is used without a null check.
        /// </summary>
        public void VB()
        {
            foreach (WSC level in this.MB)
            {
                level.FC();
            }
        }

        /// <summary>
        /// Disposes the levels but keeps the array, so UB must rebuild it before the levels are
        /// used again.
        /// </summary>
        public void WB()
        {
            if (this.MB == null)
            {
                return;
            }

            foreach (WSC level in this.MB)
            {
                UJ.AB(level);
            }
        }

        public void XB()
        {
            RK.HB(this.LB, "BINDER_BOT/BINDER_MID").LM(0f);
            RK.HB(this.LB, "BINDER_BOT/BINDER_MID/BINDER_TOP").LM(0f);
            RK.HB(this.LB, "BINDER_BOT/BINDER_MID_LOCKED").KM(0f);
            RK.HB(this.LB, "BINDER_BOT/BINDER_MID_LOCKED/BINDER_TOP_LOCKED").KM(0f);
        }

        /// <summary>
        /// Forwards a level's selection index to KB subscribers.
        /// </summary>
        private void OnLevelSelected(int index)
        {
            this.levelSelected(index);
        }
    }
}
