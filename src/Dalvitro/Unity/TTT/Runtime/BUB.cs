/*
 * Runs an interactive toss exercise and judges each attempt. RC zeroes the counters and hands
 * Sequence to AK.AB. Sequence creates a mask object and a CUB zone: the zone's JB event flags the
 * toss as high, and its KB event schedules a reset 1.5 s later. QC feeds taps to the nested
 * TossTracker and PC resolves them. An Advanced result shows a success message, and the third one
 * calls ZC. A Basic result counts as a low failure, and OC counts a failure and resets the throw.
 * Running past a failure table's length calls FD, and SC disposes the wait helper, zone and mask.
 */
using System;
using System.Collections;
using Dalvitro.Core.Runtime;
using Lanrimex.Core.Runtime;
using Lanrimex.Unity.Core.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BUB : GSB
    {
        /// <summary>
        /// Each message table is indexed by its matching counter, and its length is also the
        /// failure limit checked in OC and OnBasicThrow.
        /// </summary>
        private readonly String[] _highFailMessages;
        private readonly String[] _lowFailMessages;
        private readonly String[] _successMessages;
        private readonly TG _wait;
        private readonly TossTracker _tracker;
        private OID _maskObject;
        private CUB _zonePosition;
        /// <summary>
        /// All three counters are zeroed in RC. OC raises both failure counts, so failures from OC
        /// and from Basic results add up toward the same low-fail limit.
        /// </summary>
        private Int32 _highFailCount;
        private Int32 _lowFailCount;
        private Int32 _successCount;

        public BUB(ZRB context, Action onFinished) : base(context, onFinished)
        {
            _tracker = new TossTracker();
            _wait = new TG();
            _highFailMessages = new[]
                {
                    "good toss - bad timing",
                    "nearly!",
                    "one more try!"
                };
            _lowFailMessages = new[]
                {
                    "advanced not basic!",
                    "double-tap below the table",
                    "nearly!",
                    "one more try!"
                };
            _successMessages = new[]
                {
                    "that's the one!",
                    "excellent!",
                    JK.BB("well done {0}!", new Object[] { POB.VB.UB })
                };
        }

        protected override void OC(LID touch)
        {
            base.OC(touch);
            _wait.EB();
            ES.MB.BB().WB(0f);

            // This check runs before the array is indexed, so the index stays within 0–2. The
            // first three OC calls each show a message, and the fourth calls FD instead.
            if (_highFailCount == _highFailMessages.Length)
            {
                FD();
                return;
            }

            // A toss that never raised the zone's JB event gets a fixed text instead of a table
            // entry, but it still uses up one of the three high-fail slots.
            ED(_tracker.IsThrownHigh
                       ? _highFailMessages[_highFailCount]
                       : "try to keep it on the table!");
            _highFailCount += 1;
            _lowFailCount += 1;
            ResetThrow();
        }

        protected override void PC(LID touch)
        {
            touch.LP();
            _tracker.Resolve();

            switch (_tracker.State)
            {
                case TossState.Basic:
                    OnBasicThrow();
                    break;

                case TossState.Advanced:
                    GSB.XC();
                    ED(_successMessages[_successCount]);

                    // The index is read before the increment, so messages 0, 1 and 2 are shown in
                    // turn and ZC follows the third Advanced result.
                    if (++_successCount < 3)
                    {
                        break;
                    }
                    ZC();
                    break;
            }
        }

        protected override void QC(LID touch)
        {
            touch.LP();
            _tracker.Tap();

            if (_tracker.State == TossState.Basic)
            {
                GSB.WC();
            }
        }

        protected override void RC(Action onReady)
        {
            _highFailCount = 0;
            _lowFailCount = 0;
            _successCount = 0;
            // The counters are reset before Sequence is handed to AK.AB, and onReady is called as
            // soon as AK.AB returns.
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
            DB.KL = VSB.XB;
            KB.KL = VSB.YB;
            AK.AB(Sequence());
            onReady();
        }

        protected override void SC()
        {
            UJ.AB(_wait);
            UJ.AB(_zonePosition);
            UJ.AB(_maskObject);
        }

        private IEnumerator Sequence()
        {
            // The mask is placed at (0, 3.5, -5). AM(0f) is applied and a 0.5 s wait follows
            // before the zone is built around the mask.
            _maskObject = new OID(OID.MID.AB, (String) null, (Int32?) null, new Vector3?(new Vector3(0f, 3.5f, -5f)),
                                  false, (Single?) null, false);
            _maskObject.AM(0f);
            yield return new WaitForSeconds(0.5f);
            Dalvitro.Unity.TTT.Runtime.BD.YC.IB();
            _zonePosition = new CUB(GB, _maskObject, true, GSB.AB);
            // Both fields used by ResetThrow, _maskObject and _zonePosition, are assigned in this
            // method.
            _zonePosition.JB += _tracker.MarkThrownHigh;
            _zonePosition.KB += ScheduleReset;
            HD();
        }

        private void OnBasicThrow()
        {
            GSB.WC();

            // This is a pre-increment, so the first Basic result makes the count 1 and the message
            // used is _lowFailMessages[1]. Once the count reaches 4, FD is called instead of a
            // message being shown.
            if (++_lowFailCount >= _lowFailMessages.Length)
            {
                FD();
                return;
            }

            // A high toss that was still judged Basic ends here without a message.
            if (_tracker.IsThrownHigh)
            {
                return;
            }
            ED(_lowFailMessages[_lowFailCount]);
        }

        private void ScheduleReset()
        {
            // The reset is delayed 1.5 s through _wait. OC calls _wait.EB before doing its own
            // immediate ResetThrow.
            _wait.DB(1.5f, ResetThrow);
        }

        private void ResetThrow()
        {
            // When the mask's RL is false, the zone and tracker are left untouched.
            if (!_maskObject.RL)
            {
                return;
            }
            _maskObject.AM(0f);
            _zonePosition.LB();
            _tracker.Reset();
        }

        private enum TossState
        {
            Idle,
            Tapped,
            Retapped,
            Basic,
            Advanced,
            Invalid
        }

        /// <summary>
        /// Classifies one attempt from the taps it receives and from whether MarkThrownHigh fired.
        /// Tap moves Idle to Tapped and any other state to Retapped. Resolve turns Tapped into
        /// Advanced when the toss was thrown high and into Basic otherwise, and turns Retapped into
        /// Basic. Every other state, such as Idle with no tap or an already resolved state, becomes
        /// Invalid, which PC ignores. Reset restores Idle and clears the flag.
        /// </summary>
        private sealed class TossTracker
        {
            public Boolean IsThrownHigh
            {
                get;
                private set;
            }

            public TossState State
            {
                get;
                private set;
            }

            public void Resolve()
            {
                if (State == TossState.Tapped)
                {
                    if (IsThrownHigh)
                    {
                        State = TossState.Advanced;
                    }
                    else
                    {
                        State = TossState.Basic;
                    }
                }
                else
                {
                    if (State == TossState.Retapped)
                    {
                        State = TossState.Basic;
                    }
                    else
                    {
                        State = TossState.Invalid;
                    }
                }
            }

            public void Tap()
            {
                State = State == TossState.Idle ? TossState.Tapped : TossState.Retapped;
            }

            public void Reset()
            {
                State = TossState.Idle;
                IsThrownHigh = false;
            }

            public void MarkThrownHigh()
            {
                IsThrownHigh = true;
            }
        }
    }
}
