/*
 * Base spawner that picks random points inside a rectangle for one wave controller and hands them
 * to it. WB samples candidates in batches and keeps one only if GB on the controller's QB rejects
 * it and the injected collision check accepts it; otherwise it waits before the next batch. RB
 * places a single point through the controller's VB. UB runs eleven passes 0.35 s apart, sending
 * the points it finds to YB, then calls the controller's RB. The _cancel flag from Dispose and the
 * _stopRequested flag from VB end these coroutines, and subclasses react to the controller's PB
 * event through NB.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class GGC : IDisposable
    {
        private readonly QG _bottomLeft;
        private readonly QG _topRight;

        protected readonly MGC _wavesController;

        private readonly System.Func<SEC, bool> _collidesCheck;

        private bool _cancel;

        protected bool _canUpdate;

        private bool _stopRequested;

        protected abstract void NB();

        protected GGC(MGC controller, QG bottomLeft, QG topRight,
            Func<SEC, bool> collidesCheck)
        {
            _wavesController = controller;
            _bottomLeft = bottomLeft;
            _topRight = topRight;

            _collidesCheck = collidesCheck;

            // This subscription to the controller's PB lasts until Dispose removes it.
            controller.PB += NB;
        }

        /// <summary>
        /// A null skep selects KGC; any value, zero included, selects IGC with that value.
        /// </summary>
        public static GGC QB(MGC wavesController, float? skep,
            QG bottomLeft, QG topRight, Func<SEC, bool> collidesCheck)
        {
            if (skep == null)
            {
                return new KGC(wavesController,
                    bottomLeft, topRight, collidesCheck);
            }

            return new IGC(wavesController, skep.Value,
                bottomLeft, topRight, collidesCheck);
        }

        public virtual void LB()
        {
            _wavesController.TB();
            _wavesController.UB();
        }

        public void Dispose()
        {
            // _cancel is set first, so a running WB search exits at its next check without calling
            // tryBlock.
            _cancel = true;

            MB();

            _wavesController.PB
                -= NB;
        }

        public void RB()
        {
            _wavesController.WB();
            // The controller's WB runs before the search starts, and the point found goes to the
            // controller's VB.
            AK.AB(WB(WhenPointIsFound));
        }

        public void SB()
        {
            _canUpdate = true;
            OB();
        }

        public void TB()
        {
            _canUpdate = false;
            PB();
        }

        /// <summary>
        /// Eleven passes 0.35 s apart take about 3.85 s in all. Each search is passed to AK.AB
        /// rather than yielded, so earlier searches may still be running. The controller's RB runs
        /// only after all passes; a stop request ends the loop early and skips it.
        /// </summary>
        public IEnumerator UB()
        {
            var loopCounter = 0;

            _wavesController.TB();

            while (loopCounter < 11)
            {
                if (_stopRequested)
                {
                    yield break;
                }

                AK.AB(WB(WhenRetryPointIsFound));

                if (_stopRequested)
                {
                    yield break;
                }

                yield return new WaitForSeconds(.35f);

                if (_stopRequested)
                {
                    yield break;
                }

                loopCounter++;
            }

            _wavesController.RB(() => { });
        }

        /// <summary>
        /// Nothing in this class clears _stopRequested, so after VB every later UB call ends at its
        /// first check.
        /// </summary>
        public void VB()
        {
            _stopRequested = true;
            _wavesController.WB();
        }

        protected virtual void MB()
        {
        }

        protected virtual void OB()
        {
        }

        protected virtual void PB()
        {
        }

        protected IEnumerator WB(
            System.Action<float, float> tryBlock)
        {
            float x = 0f;
            float y = 0f;
            var lockedOnTarget = false;

            while (!lockedOnTarget)
            {
                var returnCounter = 0;

                // A batch tries up to 3001 samples in one frame: after the 3001st miss the counter
                // is 3001 and fails the <= 3000 test. Nothing yields inside the batch.
                do
                {
                    x = Random.Range(_bottomLeft.BB, _topRight.BB);
                    y = Random.Range(_bottomLeft.CB, _topRight.CB);

                    lockedOnTarget = CheckForValidSpot(x, y);

                    if (lockedOnTarget)
                    {
                        break;
                    }

                    returnCounter++;
                } while (returnCounter <= 3000
                      && !_cancel);

                if (_cancel)
                {
                    yield break;
                }

                if (lockedOnTarget)
                {
                    break;
                }

                // After a failed batch the search waits at least 0.1 s, and keeps waiting in 0.1 s
                // steps while _canUpdate is true. A new batch therefore starts only once
                // _canUpdate is false; _cancel ends the wait, and the next check exits.
                do
                {
                    yield return new WaitForSeconds(.1f);
                } while (_canUpdate && !_cancel);
            }

            if (!_cancel)
            {
                tryBlock(x, y);
            }
        }

        private bool CheckForValidSpot(float x, float y)
        {
            var point = new Vector2(x, y);
            var pos = _wavesController.AC(point);
            var spawnPoint = new SEC(pos, _wavesController.QB.FB);

            // A point that GB reports for the controller's own QB is refused before the cross-side
            // check runs.
            if (_wavesController.QB.GB(pos))
            {
                return false;
            }

            return _collidesCheck(spawnPoint);
        }

        private void WhenPointIsFound(float x, float y)
        {
            _wavesController.VB(x, y);
        }

        private void WhenRetryPointIsFound(float f, float f2)
        {
            // Checked again because searches started by UB may finish after VB has asked to stop.
            if (_stopRequested)
            {
                return;
            }

            _wavesController.YB(f, f2);
        }
    }
}
