/*
 * Coordinates four wave controllers and four spawners, one per side, all created together in the
 * constructor. Each spawner samples points inside its own rectangle. It accepts a point only when
 * IB on the QB of each of the other three controllers returns at least 0.23 for it, so the sides
 * check against one another. Most public methods pass the same call to all four spawners or
 * controllers in a fixed order. VB forwards a point only between NB and OB, and MB exposes each
 * side's current QB.
 */
using System;
using System.Collections;
using Dalvitro.Unity.TTT.Runtime.Dependencies;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DGC : IDisposable
    {
        private readonly OGC _roundTransition;

        private readonly MGC _wavesTop;
        private readonly MGC _wavesBot;
        private readonly MGC _wavesLeft;
        private readonly MGC _wavesRight;

        private readonly GGC _topTop;
        private readonly GGC _botBot;
        private readonly GGC _leftLeft;
        private readonly GGC _rightRight;

        private bool _active;

        public DGC(HFC data, Action callback, Action failedCallback, Action bossBattle)
        {

            _roundTransition = new OGC();

            _wavesTop = _roundTransition.HB();
            _wavesBot = _roundTransition.IB();
            _wavesLeft = _roundTransition.JB();
            _wavesRight = _roundTransition.KB();

            // Callbacks are bound by position, not by name. Top gets bossBattle, bottom and left
            // share failedCallback, and right gets callback. SFC passes its wave-failed overlay as
            // callback and its boss-cleared overlay as bossBattle.
            _wavesTop.PB += bossBattle;
            _wavesBot.PB += failedCallback;
            _wavesLeft.PB += failedCallback;
            _wavesRight.PB += callback;

            // Each collision check captures the other three controllers and reads their QB only
            // when it runs. Top uses data.ZC, bottom and left share data.AD, and right uses
            // data.CD. A null value makes GGC.QB build a KGC instead of an IGC.
            _topTop = GGC.QB(_wavesTop, data.ZC,
                new QG(-1.9f, -0.7f), new QG(1.9f, 0.9f),
                arg => CheckCollision(arg, _wavesBot.QB, _wavesLeft.QB, _wavesRight.QB));
            _botBot = GGC.QB(_wavesBot, data.AD,
                new QG(-2f, -0.8f), new QG(-0.8f, 1.05f),
                arg => CheckCollision(arg, _wavesTop.QB, _wavesLeft.QB, _wavesRight.QB));
            _leftLeft = GGC.QB(_wavesLeft, data.AD,
                new QG(0.8f, -0.8f), new QG(2f, 1.05f),
                arg => CheckCollision(arg, _wavesTop.QB, _wavesBot.QB, _wavesRight.QB));
            _rightRight = GGC.QB(_wavesRight, data.CD,
                new QG(-2.1f, -0.9f), new QG(2.1f, 1.15f),
                arg => CheckCollision(arg, _wavesTop.QB, _wavesBot.QB, _wavesLeft.QB));

            // The lambda builds a fresh array on each call, so MB always yields the current QB of
            // each side, ordered right, bottom, left, top.
            MB = new JGC(() => new ZCB[]
            {
                _wavesRight.QB,
                _wavesBot.QB,
                _wavesLeft.QB,
                _wavesTop.QB
            });
        }

        /// <summary>
        /// Rejects the candidate as soon as any of the three IB results is below 0.23. For example,
        /// results 0.5, 0.1 and 0.9 return false at the second test; only three results at or above
        /// 0.23 return true.
        /// </summary>
        private static bool CheckCollision(SEC arg, SEC arg2, SEC arg3, SEC arg4)
        {
            if (arg2.IB(arg) < .23f)
            {
                return false;
            }

            if (arg3.IB(arg) < .23f)
            {
                return false;
            }

            if (arg4.IB(arg) < .23f)
            {
                return false;
            }

            return true;
        }

        public JGC MB { get; private set; }

        /// <summary>
        /// Enables VB. SFC calls this from WhenPreBossesClear and calls OB from WhenStageCleared.
        /// </summary>
        public void NB()
        {
            _active = true;
        }

        public void Dispose()
        {
            UJ.AB(_roundTransition);

            UJ.AB(_wavesTop);
            UJ.AB(_wavesBot);
            UJ.AB(_wavesLeft);
            UJ.AB(_wavesRight);

            UJ.AB(_topTop);
            UJ.AB(_botBot);
            UJ.AB(_leftLeft);
            UJ.AB(_rightRight);
        }

        public void OB()
        {
            _active = false;
        }


        /// <summary>
        /// First calls VB on every spawner, which flags it as stopped and calls its controller's
        /// WB. It then starts the spawners with RB one second apart (top, bottom, left, right), so
        /// the last starts about three seconds after the first.
        /// </summary>
        public IEnumerator PB()
        {
            _topTop.VB();
            _botBot.VB();
            _leftLeft.VB();
            _rightRight.VB();

            _topTop.RB();
            yield return new WaitForSeconds(1f);

            _botBot.RB();
            yield return new WaitForSeconds(1f);

            _leftLeft.RB();
            yield return new WaitForSeconds(1f);

            _rightRight.RB();
        }

        public void QB()
        {
            _topTop.SB();
            _botBot.SB();
            _leftLeft.SB();
            _rightRight.SB();
        }

        public void RB()
        {
            _topTop.TB();
            _botBot.TB();
            _leftLeft.TB();
            _rightRight.TB();
        }

        /// <summary>
        /// All four UB retry coroutines are handed to AK.AB in one call, and none waits on another.
        /// </summary>
        public void SB()
        {
            AK.AB(_topTop.UB());
            AK.AB(_botBot.UB());
            AK.AB(_leftLeft.UB());
            AK.AB(_rightRight.UB());
        }

        /// <summary>
        /// The same point count goes to every controller's XB.
        /// </summary>
        public void TB(int points)
        {
            _wavesTop.XB(points);
            _wavesBot.XB(points);
            _wavesLeft.XB(points);
            _wavesRight.XB(points);
        }

        public void UB()
        {
            _topTop.LB();
            _botBot.LB();
            _leftLeft.LB();
            _rightRight.LB();
        }

        /// <summary>
        /// Does nothing unless NB has run since the last OB. Otherwise it offers the point to
        /// right, bottom, left and top in turn, so a later controller sees it only when every
        /// earlier ZB returned false.
        /// </summary>
        public void VB(UnityEngine.Vector3 point)
        {
            if (!_active)
            {
                return;
            }

            if (_wavesRight.ZB(point))
            {
                return;
            }

            if (_wavesBot.ZB(point))
            {
                return;
            }

            if (_wavesLeft.ZB(point))
            {
                return;
            }

            _wavesTop.ZB(point);
        }
    }
}
