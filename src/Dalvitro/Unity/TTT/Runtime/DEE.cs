/*
 * Moves one piece on the board through its BDE view and reports when the piece reaches the target
 * held in RB. YB and ZB start view animations and set isMoving, and each one's completion runs AC,
 * the arrival check. AC snaps the view onto the target, clears RB and calls onArrived, but only
 * while the piece is not moving, held (MB) or stopped. BC sets the stopped flag, which blocks AC
 * and CC until WB clears it again with the held flag.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DEE : AEE
    {
        private readonly Action onArrived;
        private readonly BDE view;
        private bool isMoving;
        private bool isStopped;
        private bool isHeld;
        private byte index;
        private IG maxPosition;
        private IG minPosition;
        private IG? target;
        private byte kind;

        public DEE(byte index, byte kind, BDE view, IG minPosition, IG maxPosition, Action onArrived)
        {
            this.view = view;
            this.onArrived = onArrived;
            NB = index;
            SB = kind;
            QB = minPosition;
            PB = maxPosition;
        }

        /// <summary>
        /// True only when the view's BO is true and no animation started by YB or ZB is still
        /// running.
        /// </summary>
        public bool KB => TB && !isMoving;

        /// <summary>
        /// While a target is pending, the shape comes from the target point, not from where the
        /// view currently is.
        /// </summary>
        public XEB LB => RB == null ? view.AO : view.GO((IG) RB);

        public bool MB
        {
            private get => isHeld;
            set => isHeld = value;
        }

        public byte NB
        {
            get => index;
            private set => index = value;
        }

        /// <summary>
        /// Reports the pending target when one exists, else the view's current CO converted through
        /// IG.LB.
        /// </summary>
        public IG OB => RB == null ? IG.LB(view.CO) : (IG) RB;

        public IG PB
        {
            get => maxPosition;
            private set => maxPosition = value;
        }

        public IG QB
        {
            get => minPosition;
            private set => minPosition = value;
        }

        public IG? RB
        {
            private get => target;
            set => target = value;
        }

        public byte SB
        {
            get => kind;
            private set => kind = value;
        }

        public bool TB => view.BO;

        public void UB() => view.EO();

        public void VB() => view.FO();

        public void WB()
        {
            MB = false;
            isStopped = false;
            view.DN();
        }

        public XEB XB(float x, float y) => view.GO(x, y);

        /// <summary>
        /// isMoving is set before the animation starts so AC ignores calls until it ends. If BC
        /// stopped the piece in the meantime, neither AC nor onDone runs.
        /// </summary>
        public void YB(byte amount, Action onDone = null)
        {
            isMoving = true;
            view.HO(amount, () =>
            {
                isMoving = false;
                if (isStopped) return;
                AC();
                ZF.BB(onDone);
            });
        }

        /// <summary>
        /// Unlike YB, completion does not check isStopped here, so onDone always reaches ZF.BB; AC
        /// still returns early for a stopped piece.
        /// </summary>
        public void ZB(Action onDone = null)
        {
            isMoving = true;
            view.IO(() =>
            {
                isMoving = false;
                AC();
                ZF.BB(onDone);
            });
        }

        /// <summary>
        /// No target, an animation in progress, a held piece or a stopped piece all make this a
        /// no-op, so RB stays set for a later call.
        /// </summary>
        public void AC()
        {
            if (RB == null) return;
            if (isMoving || MB || isStopped) return;

            IG destination = (IG) RB;
            Vector3 position = view.CO;
            // Returns without arriving when UJ.OB, called with 5, is true for the x pair or the y
            // pair.
            if (UJ.OB(position.x, destination.BB, 5) || UJ.OB(position.y, destination.CB, 5)) return;

            view.JO((IG) RB);
            // RB is cleared before onArrived runs, so a later AC call has no target and cannot
            // report the same arrival twice.
            RB = null;
            onArrived();
        }

        public void BC()
        {
            isStopped = true;
            view.DO();
        }

        public void CC(Vector3 position)
        {
            // A stopped piece ignores position updates until WB resets isStopped.
            if (isStopped) return;
            view.JO(IG.LB(position));
        }
    }
}
