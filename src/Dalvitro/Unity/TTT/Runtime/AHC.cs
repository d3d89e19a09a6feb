/*
 * Renders a secondary camera into a render texture and shows that texture, with an SDF text
 * element, on a view object. The constructor builds the camera, texture, material, font and view,
 * then calls KM on the view, the same call Hide and LB use. NB points the camera at a character
 * and shows the view, animating it in only when it was inactive. A null graph descriptor hides it
 * instead. LB and MB pause and resume the view only while it is active, and Dispose releases the
 * objects this class creates.
 */
using System;
using Lanrimex.Unity.Core.UnityObject;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AHC : IDisposable
    {
        private readonly JM _witnessCamera;
        private readonly SM _font;
        private readonly KI _view;
        private readonly UnityEngine.Material _material;
        private readonly UnityEngine.RenderTexture _renderTexture;
        /// <summary>
        /// Set by NB and cleared only by Hide, so it gates LB, MB and the entry animation.
        /// </summary>
        private bool _isActive;
        private CDC _character;
        private bool _isSuspended;

        public AHC()
        {
            YK size = EI.CB(new EI(300f, 200f));

            _witnessCamera = new JM("WitnessCam");
            // The 24-bit depth buffer backs the camera's depth-only clear set in SetupCamera.
            _renderTexture = new UnityEngine.RenderTexture((int) size.DB, (int) size.CB, 24, UnityEngine.RenderTextureFormat.ARGB32);

            var mat = new UnityEngine.Material(XQ.BP.LB);
            mat.mainTexture = _renderTexture;
            _material = mat;

            _font = new TM(XQ.BP.BB, XQ.WQ.QP.SF, null).RB();

            _view = new KI("WitnessCam");
            SetupGraphic(_view, _material);
            SetupText(_view, _font);
            SetupCamera(_witnessCamera, _renderTexture);

            // With _isActive false, the view starts in the same state Hide leaves it in.
            _view.KM();
        }

        private static void SetupCamera(JM camera, UnityEngine.RenderTexture renderTexture)
        {
            UnityEngine.Camera cam = camera.LL.camera;
            cam.clearFlags = UnityEngine.CameraClearFlags.Depth;
            cam.isOrthoGraphic = false;
            cam.fieldOfView = 53f;
            cam.nearClipPlane = 0.01f;
            cam.farClipPlane = 1000f;
            cam.depth = 100f;
            cam.cullingMask = new VK(BNC.AB, BNC.EB, BNC.MB, BM.AB).FB;
            cam.useOcclusionCulling = true;
            cam.targetTexture = renderTexture;

            camera.KM();
        }

        private static void SetupText(QD root, SM sdfFont)
        {
            VG margin = VG.BB(0.5f);

            QD textView = XQ.SO.LO.IB.BB(
                size: UG.CB(new UG(150f, 100f)),
                rotation: LK.KB(new UnityEngine.Vector3(0f, 180f, 180f)),
                layer: BM.FB,
                parent: root,
                pivot: new UnityEngine.Vector3((float) VG.BB(margin), (float) VG.BB(margin), 0f));
            
            RK.DB(textView, sdfFont);
            textView.GM = 2f;
        }

        private static void SetupGraphic(QD root, UnityEngine.Material mat)
        {
            YL.LR(mat, JI.UB(mat), null, "WitnessCamGraphic", UG.CB(new UG(0f, 0f)),
                null, null, false, 1f, root, 1f, YM.GM, 1f);
        }

        public void Dispose()
        {
            UJ.AB(_view);
            UJ.AB(_witnessCamera);

            PM.AB(_font);

            if (_renderTexture != null)
                _renderTexture.Release();

            if (_material != null)
                GD.BB(_material);
        }

        public void LB()
        {
            // Requiring active and not yet suspended makes repeated calls no-ops, so KM runs once
            // per pause.
            if (!_isActive || _isSuspended)
                return;

            _isSuspended = true;
            _view.KM();
        }

        public void MB()
        {
            // Mirrors LB, so MB does nothing unless a pause from LB is pending.
            if (!_isActive || !_isSuspended)
                return;

            _isSuspended = false;
            _view.LM();
        }

        public void NB(CDC characterDescriptor, HHC.GHC graphDescriptor)
        {
            if (graphDescriptor == null)
            {
                Hide();
                return;
            }

            _character = characterDescriptor;
            _witnessCamera.LM();

            var textOffset = _view.YL;
            _view.VL = QG.LB(graphDescriptor.CB);

            _view.LM();

            // The offset and the KK.JB call with 40 are applied while UL holds the character's IB,
            // and UL is then reset to null.
            _witnessCamera.UL = _character.IB;
            _witnessCamera.QL = new UnityEngine.Vector3(-1.28f, 0.6f, -1.69f);
            KK.JB(_witnessCamera, 40f);
            _witnessCamera.UL = null;

            // Calls made while already active only retarget the camera and update VL, so the tween
            // plays only on the inactive-to-active transition.
            if (_isActive)
                return;

            _isActive = true;
            _view.YL = UnityEngine.Vector3.zero;
            ZJ.UB(
                _view,
                null,
                textOffset,
                0.5f,
                global::iTween.EaseType.easeOutBack,
                null
            );
        }

        private void Hide()
        {
            if (!_isActive)
                return;

            // The suspended flag is cleared too, so the next show starts unpaused.
            _isActive = false;
            _isSuspended = false;
            _view.KM();
            _witnessCamera.KM();
        }
    }
}
