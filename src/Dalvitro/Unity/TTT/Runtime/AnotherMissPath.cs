/*
 * Splits a game object into one AnotherMissSubPath per Renderer under it, with all pieces sharing
 * one material, then drops them one after another and reports their falls. Each piece calls
 * onCompletePartiallyExecuted when it falls, and that method counts the falls until the whole set
 * is down. Fade animates the shared material's color and then resets the pieces and the count, so
 * the path can be dropped again. Pause, Resume, Reset and Dispose pass the matching call to every
 * piece.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AnotherMissPath : IDisposable
    {
        private readonly QD _path;
        /// <summary>
        /// The sub-path constructor assigns this material's VB as each renderer's sharedMaterial,
        /// so the color change in Fade shows on every piece at once.
        /// </summary>
        private readonly SM _material;

        private readonly Action _onComplete;
        private readonly Action _onStart;
        private readonly AnotherMissSubPath[] _subPaths;
        public AnotherMissSubPath[] SubPaths { get { return _subPaths; } }

        private int _completedCount = 0;
        private static readonly Action<AnotherMissSubPath> dispose = (p) => UJ.AB(p);
        private static readonly Action<AnotherMissSubPath> reset = (p) => p.Reset();
        private static readonly Action<AnotherMissSubPath> pause = (p) => p.Pause();
        private static readonly Action<AnotherMissSubPath> resume = (p) => p.Resume();

        public AnotherMissPath(GameObject go, Action onStart, Action onComplete)
        {
            _onStart = onStart;
            this._onComplete = onComplete;

            _material = new TM(XQ.BP.AP.HB, XQ.WQ.QP.ZF, null).RB();
            _material.VB.renderQueue = ABC.JB;

            _path = new MN(go);
            Renderer[] renderers = ((PD)_path).LL.GetComponentsInChildren<Renderer>();
            // GetComponentsInChildren also returns a Renderer on the object itself. Each piece
            // receives the same material and the same fall handler, so every piece's fall feeds
            // the one counter.
            _subPaths = renderers.Select(r => new AnotherMissSubPath(r.gameObject, this._material, onCompletePartiallyExecuted)).ToArray();
        }

        public void Drop()
        {
            KK.FB(this._path, 10f);
            this._path.LM(0f);
            // DropRoutine is started through AK.AB rather than called, so the pieces are released
            // over time and not all in this call.
            AK.AB(DropRoutine());
        }

        public void Fade(Action onComplete = null)
        {
            Color color = this._material.VB.color;
            // The color is read once, before the animation starts, and each step passes that
            // starting color with the current value v to XJ.AB. The animation runs from 1 to 0
            // with 0.15 as its time argument.
            ZJ.ZB(this._path, 1f, 0f, (c, v) => { this._material.VB.color = XJ.AB(color, v); }, () =>
            {
                // Pieces and count are cleared before the caller's onComplete runs, so code in
                // that callback sees this path in its starting state.
                foreach (AnotherMissSubPath p in this._subPaths) p.Reset();
                _completedCount = 0;
                HG.BB(onComplete);
            }, null, 0.15f, null, global::iTween.EaseType.linear, null);
        }

        public void Dispose()
        {
            PM.AB<SM>(this._material);
            BK.AB(_subPaths, dispose);

            UJ.AB(_path);
        }

        public void Reset()
        {
            _completedCount = 0;
            BK.AB(_subPaths, reset);
        }

        public void Pause()
        {
            BK.AB(_subPaths, pause);
        }

        public void Resume()
        {
            BK.AB(_subPaths, resume);
        }

        IEnumerator DropRoutine()
        {
            // Pieces are released 0.1 s apart, so the fifth piece goes 0.4 s after the first.
            // SetVelocity comes after Drop because SetVelocity does nothing until the piece is
            // marked dropped.
            foreach (var p in SubPaths)
            {
                p.Drop();
                p.SetVelocity(new Vector3(0f, -25f, 0f));
                yield return new WaitForSeconds(0.1f);
            }
        }

        /// <summary>
        /// Runs once per fallen piece. _onStart fires for every piece, and _onComplete fires only
        /// when the count equals the number of sub-paths. The count is cleared by Reset and Fade,
        /// so a reused path reaches that equality again.
        /// </summary>
        private void onCompletePartiallyExecuted()
        {
            _onStart();

            if ((++_completedCount) == _subPaths.Length)
            {
                _onComplete();
            }
        }
    }
}
