/*
 * Runs the opening sequence of a match. It owns the intro panel, a separator, a vignette wrapper
 * and a backstage object, all built from one AAC source. KB is the full timed coroutine: camera
 * moves, separator, intro in and out, vignette, then _onComplete. HB, IB and JB instead move the
 * cameras to the same YED targets over shorter times and pass the intro steps to an MC chain in
 * the same order. PB jumps straight to the end state. LB and OB write and read the two camera
 * positions and the CN value as an XVD.
 */
using System.Collections;
using CatlikeCoding.TextBox;
using Dalvitro.Unity.TTT.DataExchange;
using Dalvitro.Unity.TTT.DTO.Storage;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RLB : System.IDisposable
    {
        private readonly EKB _backstage;

        private readonly PLB _intro;

        /// <summary>
        /// Invoked at the end of whichever path runs: the MC chain, KB, or PB.
        /// </summary>
        private readonly System.Action _onComplete;

        private readonly XMB _separator;

        private readonly KMB _vignette;

        /// <summary>
        /// Only PB sets this. KB checks it after each wait so that a skip cuts the coroutine short
        /// and _onComplete isn't called twice.
        /// </summary>
        private bool _disposed;

        public RLB(AAC source, SM vignette, System.Action onComplete, System.Action backstageEnded)
        {
            _onComplete = onComplete;

            _separator = new XMB(source.IC.EB());

            _intro = new PLB(source.FC, source.GC, source.AC, source.WB);
            _vignette = new KMB(vignette);
            _backstage = new EKB(backstageEnded);
        }

        /// <summary>
        /// Same targets as HB, IB and JB, but over 3 s for the full-length sequence.
        /// </summary>
        private static void InitialCameraPosition()
        {
            VMD camera = LLD.HLD.EB;
            QD mainCamera = LLD.HLD.HB;

            ZJ.JB(mainCamera, null, iTween.EaseType.easeInOutQuad, null, null, YED.EB, 3f, null, null, null, null, iTween.LoopType.none, null, null);
            ZJ.JB((QD)camera, null, iTween.EaseType.easeInOutQuad, null, null, YED.DB, 3f, null, null, null, null, iTween.LoopType.none, null, null);
        }

        public void HB()
        {
            VMD camera = LLD.HLD.EB;
            QD mainCamera = LLD.HLD.HB;

            ZJ.JB(mainCamera, null, iTween.EaseType.easeInOutQuad, null, null, YED.EB, 1.8f, null, null, null, null, iTween.LoopType.none, null, null);
            ZJ.JB((QD)camera, null, iTween.EaseType.easeInOutQuad, null, null, YED.DB, 1.8f, null, null, null, null, iTween.LoopType.none, null, null);

            // The chain starts with 0.4f, where IB starts with 0.2f; otherwise the two methods are
            // identical.
            MC.CB(0.4f)
                .DB(_intro.JB)
                .HB(2.2f)
                .GB(_intro.IB)
                .HB(0.2f)
                .GB(_vignette.BB)
                .HB(0.1f)
                .GB(_onComplete)
                .FB(null);
        }

        public void IB()
        {
            VMD camera = LLD.HLD.EB;
            QD mainCamera = LLD.HLD.HB;

            ZJ.JB(mainCamera, null, iTween.EaseType.easeInOutQuad, null, null, YED.EB, 1.8f, null, null, null, null, iTween.LoopType.none, null, null);
            ZJ.JB((QD)camera, null, iTween.EaseType.easeInOutQuad, null, null, YED.DB, 1.8f, null, null, null, null, iTween.LoopType.none, null, null);

            MC.CB(0.2f)
                .DB(_intro.JB)
                .HB(2.2f)
                .GB(_intro.IB)
                .HB(0.2f)
                .GB(_vignette.BB)
                .HB(0.1f)
                .GB(_onComplete)
                .FB(null);
        }

        /// <summary>
        /// The quickest variant: a 1.4 s camera move and a 1.5 s hold between bringing the intro in
        /// and taking it out.
        /// </summary>
        public void JB()
        {
            VMD camera = LLD.HLD.EB;
            QD mainCamera = LLD.HLD.HB;

            ZJ.JB(mainCamera, null, iTween.EaseType.easeInOutQuad, null, null, YED.EB, 1.4f, null, null, null, null, iTween.LoopType.none, null, null);
            ZJ.JB((QD)camera, null, iTween.EaseType.easeInOutQuad, null, null, YED.DB, 1.4f, null, null, null, null, iTween.LoopType.none, null, null);

            MC.CB(0.2f)
                .DB(_intro.JB)
                .HB(1.5f)
                .GB(_intro.IB)
                .HB(0.2f)
                .GB(_vignette.BB)
                .HB(0.1f)
                .GB(_onComplete)
                .FB(null);
        }

        /// <summary>
        /// The steps before the first wait always run. Every later step runs only if PB hasn't been
        /// called in the meantime.
        /// </summary>
        public System.Collections.IEnumerator KB()
        {
            yield return new WaitForSeconds(0.2f);

            UMC.IB(Dalvitro.Unity.TTT.Runtime.MB.NB);
            BD.YC.IB();
            _backstage.EB();

            BD.AD.OC<TKB>(new TKB());

            GMD.JB();

            yield return new WaitForSeconds(0.4f);

            if (_disposed)
            {
                yield break;
            }

            InitialCameraPosition();

            yield return new WaitForSeconds(0.4f);

            if (_disposed)
            {
                yield break;
            }

            // Starts the separator's coroutine; the intro follows 0.2 s later.
            AK.AB(_separator.LB());

            yield return new WaitForSeconds(0.2f);

            if (_disposed)
            {
                yield break;
            }

            AK.AB(_intro.JB());

            // About 2.5 s for the intro before its exit tweens start.
            yield return new WaitForSeconds(2.5f);

            if (_disposed)
            {
                yield break;
            }

            _intro.IB();

            yield return new WaitForSeconds(0.2f);

            if (!_disposed)
            {
                _vignette.BB();
                // Backstage FB is also called by PB, so both ends of the sequence leave backstage
                // in the same state.
                _backstage.FB();

                yield return new WaitForSeconds(0.1f);

                if (!_disposed)
                {
                    _onComplete.Invoke();
                }
            }
        }

        /// <summary>
        /// The inverse of OB: AB goes to the camera's VL, CB to its CN, and BB to the second camera
        /// object's VL. So LB(OB()) restores what was captured.
        /// </summary>
        public void LB(XVD properties)
        {
            VMD camera = LLD.HLD.EB;
            QD cameraExt = LLD.HLD.HB;

            CWD _From = properties.AB;
            CWD _To = properties.BB;

            ((SD)camera).VL = new Vector3(_From.AB, _From.BB, _From.CB);
            camera.CN = properties.CB;

            cameraExt.VL = new Vector3(_To.AB, _To.BB, _To.CB);

            GMD.JB();
        }

        /// <summary>
        /// Hands each owned object to UJ.AB. It does not set _disposed.
        /// </summary>
        public void Dispose()
        {
            UJ.AB(_intro);
            UJ.AB(_separator);
            UJ.AB(_vignette);
            UJ.AB(_backstage);
        }

        public void MB()
        {
            if (this._separator != null)
            {
                AK.AB(this._separator.NB());
            }
        }

        public void NB()
        {
        }

        /// <summary>
        /// Captures the current camera state into a fresh XVD. The Vector3 components are copied
        /// into CWD values.
        /// </summary>
        public XVD OB()
        {
            VMD camera = LLD.HLD.EB;
            QD cameraExt = LLD.HLD.HB;

            Vector3 positionFrom = ((SD)camera).VL;
            Vector3 positionTo = cameraExt.VL;

            XVD properties = new XVD();
            properties.AB = new CWD(positionFrom.x, positionFrom.y, positionFrom.z);
            properties.BB = new CWD(positionTo.x, positionTo.y, positionTo.z);
            properties.CB = camera.CN;

            return properties;
        }

        /// <summary>
        /// Setting _disposed first stops a running KB at its next check, because this method calls
        /// _onComplete itself.
        /// </summary>
        public void PB()
        {
            this._disposed = true;

            _backstage.FB();

            VMD camera = LLD.HLD.EB;
            QD mainCamera = LLD.HLD.HB;

            // The cameras are set directly to the YED targets that the tweens would have reached.
            ZJ.XB(mainCamera, true);
            ZJ.XB((QD)camera, true);

            mainCamera.VL = YED.EB;
            ((SD)camera).VL = YED.DB;

            // If the intro has already started its exit or been disposed, PLB.IB returns without
            // effect.
            this._intro.IB();

            AK.AB(this._separator.NB());

            this._vignette.BB();

            // _onComplete is reached through FadeOutCamera, which is passed to NJ with 0.1f.
            NJ.AB(0.1f).BB(this.FadeOutCamera);
        }

        private void FadeOutCamera()
        {
            this._onComplete.Invoke();
        }
    }
}
