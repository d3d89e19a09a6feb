/*
 * Static holder for the scene's collider objects, camera setup and field model. The Create methods
 * build collider roots and models and keep them in static fields. The Register methods attach
 * handlers to collider objects reached through LLD.KLD.JLD and append each returned component to
 * colliderScripts, which EnableColliders, DestroyColliders and Cleanup walk. RotateToOpposite and
 * Cleanup act on whatever Zoom, FieldModel, OverheadCamera and the last collider root hold, so the
 * calls that set those must come first. All of this state is shared by every caller.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class PowerUpColliders
    {
        /// <summary> Components registered as collision handlers </summary>
        private static readonly List<MonoBehaviour> colliderScripts;

        /// <summary>
        /// CreateColliders sets both bounds and colliders, and each call replaces them.
        /// RotateScorer and Cleanup therefore only ever see the latest root.
        /// </summary>
        private static QD bounds;
        private static QD colliders;
        /// <summary>
        /// ResetCameraPositions writes these two positions into the camera controller and the
        /// player hit rect.
        /// </summary>
        public static readonly Vector3 CameraPosition = new Vector3(0, 5.5f, -9.37f);
        public static readonly Vector3 HitRectPosition = new Vector3(0, 0.38f, 4);
        private static NZB zoom;
        private static QD fieldModel;
        private static SKD overheadCamera;

        static PowerUpColliders() { colliderScripts = new List<MonoBehaviour>(); }

        /// <summary>
        /// Both field-of-view setters write LLD.HLD.EB.CN. NarrowFieldOfView and WideFieldOfView
        /// are recomputed by GN.KB on every read.
        /// </summary>
        public static void UseNarrowFieldOfView() { LLD.HLD.EB.CN = NarrowFieldOfView; }

        public static void UseWideFieldOfView() { LLD.HLD.EB.CN = WideFieldOfView; }

        public static void RegisterPlayerColliders(Action<FJD> scorer, Action<FJD, KHD> opposing, Action<FJD> net, FDD playerHit, Action<FJD> bounce) {
            RegisterColliders(LLD.KLD.JLD.AB, scorer, opposing, net, playerHit, bounce);
        }

        /// <summary>
        /// Appends one component per entry in players, then one each for the MB, HB, LB, FB and NB
        /// colliders. Every call appends again, so calling twice leaves two sets in
        /// colliderScripts.
        /// </summary>
        private static void RegisterColliders(IEnumerable<QD> players, Action<FJD> scorer, Action<FJD, KHD> opposing, Action<FJD> net, FDD playerHit, Action<FJD> bounce) {
            foreach (var player in players) {
                colliderScripts.Add(player.IM<IDD>().WJ(playerHit, true));
            }

            // The net handler calls ScorePoint before net. A point is therefore still forwarded
            // when net is the no-op supplied by RegisterOpponentColliders or
            // RegisterIdleColliders.
            colliderScripts.Add(LLD.KLD.JLD.MB.IM<HDD>().WJ(new FDD((hostScored, target) => {
                ScorePoint(hostScored, target);
                net(hostScored);
            }), true));
            colliderScripts.Add(LLD.KLD.JLD.HB.IM<RJB>().WJ(playerHit, true));
            // These lambdas adapt to the two-argument FDD shape: opposing receives both values,
            // while scorer receives only the first.
            colliderScripts.Add(LLD.KLD.JLD.LB.IM<JDD>().WJ(new FDD((a, b) => opposing(a, b)), true));
            colliderScripts.Add(LLD.KLD.JLD.FB.IM<KDD>().WJ(new FDD((a, b) => scorer(a)), true));
            // Unlike the other handlers, bounce is passed to WJ with no second argument.
            colliderScripts.Add(LLD.KLD.JLD.NB.IM<NDD>().WJ(bounce));
        }

        public static void RegisterIdleColliders() {
            // Uses the same JLD.DB group as RegisterOpponentColliders, but every callback is a
            // no-op; the net handler still calls ScorePoint.
            RegisterColliders(LLD.KLD.JLD.DB, a => { }, (a, b) => { }, a => { }, (a, b) => { }, a => { });
        }

        public static void RegisterHostColliders(Action<FJD> scorer, Action<FJD, KHD> opposing, Action<FJD> net, FDD playerHit, Action<FJD> bounce) {
            RegisterColliders(LLD.KLD.JLD.BB, scorer, opposing, net, playerHit, bounce);
        }

        /// <summary>
        /// Wires the same colliders as RegisterColliders for JLD.AB, except that the net handler
        /// only forwards to net, never calls ScorePoint, and is passed false instead of true.
        /// </summary>
        public static void RegisterTrainingColliders(Action<FJD> scorer, Action<FJD, KHD> opposing, Action<FJD> net, FDD playerHit, Action<FJD> bounce) {
            foreach (var player in LLD.KLD.JLD.AB) {
                colliderScripts.Add(player.IM<IDD>().WJ(playerHit, true));
            }

            colliderScripts.Add(LLD.KLD.JLD.MB.IM<HDD>().WJ(new FDD((a, b) => net(a)), false));
            colliderScripts.Add(LLD.KLD.JLD.HB.IM<RJB>().WJ(playerHit, true));
            colliderScripts.Add(LLD.KLD.JLD.LB.IM<JDD>().WJ(new FDD((a, b) => opposing(a, b)), true));
            colliderScripts.Add(LLD.KLD.JLD.FB.IM<KDD>().WJ(new FDD((a, b) => scorer(a)), true));
            colliderScripts.Add(LLD.KLD.JLD.NB.IM<NDD>().WJ(bounce));
        }

        public static void RegisterGuestColliders(Action<FJD> scorer, Action<FJD, KHD> opposing, Action<FJD> net, FDD playerHit, Action<FJD> bounce) {
            RegisterColliders(LLD.KLD.JLD.CB, scorer, opposing, net, playerHit, bounce);
        }

        public static void RegisterOpponentColliders(Action<FJD> scorer, Action<FJD, KHD> opposing, FDD playerHit, Action<FJD> bounce) {
            RegisterColliders(LLD.KLD.JLD.DB, scorer, opposing, a => { }, playerHit, bounce);
        }

        /// <summary>
        /// Empties colliderScripts without destroying its entries one by one. It then immediately
        /// destroys the object named "Colliders_Arcade", the name CreateArcadeColliders gives its
        /// root, so the two names must stay equal.
        /// </summary>
        public static void RemoveArcadeColliders() {
            colliderScripts.Clear();
            UnityEngine.Object.DestroyImmediate(GameObject.Find("Colliders_Arcade"));
        }

        public static void RemoveRobotEnvironmentColliders() {
            colliderScripts.Clear();
            UnityEngine.Object.DestroyImmediate(GameObject.Find("RobotEnvironmentColliders"));
        }

        public static void EnableColliders() {
            foreach (var v in colliderScripts) {
                v.enabled = true;
            }
        }

        /// <summary>
        /// Replaces any earlier Zoom value. CreateOverheadCamera, RotateToOpposite and Cleanup read
        /// it later.
        /// </summary>
        public static NZB CreateZoom(MDD mode) {
            var zoomTime = mode.BD();
            Zoom = zoomTime;
            return zoomTime;
        }

        public static void SetupCamera() {
            var cameraController = LLD.HLD.IB();
            var cameraContainer = LLD.HLD.JB();

            // The result is discarded, so this call is kept only for its effect on
            // cameraController.
            cameraController.IM<AudioListener>();
            cameraController.IM<Dalvitro.Unity.Behaviours.CameraControl.SmoothLookAt>().Target = cameraContainer.LL.transform;
            cameraController.AN = -1;
            cameraController.LL.camera.clearFlags = CameraClearFlags.SolidColor;
            cameraController.LL.camera.backgroundColor = XJ.FB(0, 0, 0, 0);
            // Starts from the VK.DB bits and clears the bits of VK.AB and of BNC.GB with AND-NOT.
            cameraController.LL.camera.cullingMask = VK.DB.FB & ~VK.AB.FB & ~new VK(BNC.GB).FB;
            cameraController.DN = 0.3f;
            cameraController.BN = 1000;
        }

        public static void SetupNarrowCamera() {
            SetupCamera();
            UseNarrowFieldOfView();
        }

        public static void SetupWideCamera() {
            SetupCamera();
            UseWideFieldOfView();
        }

        /// <summary>
        /// The "Bounds" lookup must come before the two steps that use bounds: building mode.OC()
        /// and the IND.BB call with mode.XC.
        /// </summary>
        public static QD CreateColliders(MDD mode, string name = "Colliders") {
            colliders = XQ.YO.BB.BB(null, null, null, null, name, null, null, false);
            bounds = RK.HB(colliders, "Bounds");
            mode.OC().BB(null, null, null, null, null, bounds, null, false);
            IND.BB(bounds, mode.XC);
            return colliders;
        }

        public static void CreateArcadeColliders() {
            var root = CreateColliders(MDD.SC, "Colliders_Arcade");

            RK.HB(root, "Bounds").JM(0);
            RK.HB(root, "Scorer").JM(0);
            RK.HB(root, "Table/NetDivide").JM(0);
        }

        public static void CreateScorerColliders(MDD mode) {
            var root = CreateColliders(mode, "Colliders");
            RK.HB(root, "Scorer").JM(0);
        }

        public static void CreateFarSideColliders(MDD mode) {
            var root = CreateColliders(mode, "Colliders");
            RK.HB(root, "Scorer").JM(0);
            RK.HB(root, "Table/NetDivide").JM(0);

            // GetComponent returns null when no Rigidbody is attached, which is why the check is
            // needed. Object.Destroy takes effect at the end of the frame, not at once.
            var rigidBody = RK.HB(root, "Table/Net").LL.GetComponent<Rigidbody>();
            if (rigidBody != null) {
                UnityEngine.Object.Destroy(rigidBody);
            }

            var farSideGo = RK.HB(root, "Table/FarSide");
            KK.QB(farSideGo, 270);
            farSideGo.VL = new Vector3(0, 1.286f, 2.638f);
            // This explicit cast requires the FarSide collider to be a BoxCollider; any other
            // collider type throws InvalidCastException.
            var collider = (BoxCollider) farSideGo.LL.collider;
            collider.size = new Vector3(5, 1, 4.5f);
            collider.center = new Vector3(0, 2.02f, 2.25f);
        }

        public static void CreateScoringColliders(MDD mode) {
            var root = CreateColliders(mode, "Colliders");
            RK.HB(root, "Scorer").JM(0);
            // Unlike the other Create variants, this one also registers the net handler, with
            // ScorePoint as its only callback.
            colliderScripts.Add(LLD.KLD.JLD.MB.IM<HDD>().WJ(new FDD(ScorePoint), true));
        }

        public static void CreateTargetColliders(MDD mode) {
            var root = CreateColliders(mode, "Colliders");
            RK.HB(root, "Scorer").JM(0);
        }

        public static void CreateSquareColliders(MDD mode) {
            var root = CreateColliders(mode, "Colliders");
            XQ.YO.CB.BB(null, null, null, null, "CollidersSquares", root, null, false);
            RK.HB(root, "Scorer").JM(0);
            RK.HB(root, "Table").JM(0);
        }

        public static void CreateGuiCamera() {
            new WL("GuiCamera", 10, BM.FB, null);
        }

        public static void CreateRobotEnvironmentColliders() {
            XQ.YO.GB.BB(null, null, null, null, "RobotEnvironmentColliders", null, null, false);
        }

        /// <summary>
        /// Each field-model factory replaces FieldModel with its result, so RotateToOpposite and
        /// Cleanup act on whichever model was built last.
        /// </summary>
        public static QD CreateFieldModel(int layer) {
            var model = new CBC(layer);
            FieldModel = model;
            return model;
        }

        public static QD CreateFieldModel(int layer, int secondLayer) {
            var model = new JFB(layer, secondLayer);
            FieldModel = model;
            return model;
        }

        /// <summary>
        /// Assigns a shared table material to the four TABLE parts and separate materials to the
        /// two net parts, and sets render queues from ABC. It then builds an "Occlusion" object at
        /// height 0.01 with FieldModel as an argument and gives it its own material.
        /// </summary>
        public static QD CreatePlainFieldModel() {
            var lib = XQ.SO.LO.NB;

            var tableMat = new Material(XQ.BP.LB) {
                mainTexture = XQ.WQ.QP.AG
            };

            var netMat = new Material(XQ.BP.AB) {
                mainTexture = XQ.WQ.QP.BG
            };

            var netBackMat = new Material(XQ.BP.LB) {
                mainTexture = XQ.WQ.QP.BG
            };

            FieldModel = lib.BB(Vector3.zero, null, null, null, null, null, null, false);
            RK.DB(FieldModel, tableMat, "TABLELEGS");
            RK.DB(FieldModel, tableMat, "TABLELEGS1");
            RK.DB(FieldModel, tableMat, "TABLETOP");
            RK.DB(FieldModel, tableMat, "TABLETOP1");
            RK.DB(FieldModel, netMat, "NET_001");
            RK.DB(FieldModel, netBackMat, "NET_002");
            tableMat.renderQueue = ABC.KB;
            netMat.renderQueue = ABC.IB;

            var occlusion = XQ.SO.RO.CB.BB(new Vector3(0, 0.01f, 0), null, null, BNC.MB, "Occlusion", FieldModel, null, false);
            var occlusionMat = new Material(XQ.BP.AB) {
                mainTexture = XQ.WQ.QP.CG
            };

            RK.DB(occlusion, occlusionMat);
            occlusion.LL.renderer.sharedMaterial.renderQueue = ABC.LB;
            return FieldModel;
        }

        public static QD CreateLayerFieldModel(int layer) {
            // Layer 7 yields IFB, layer 8 yields PFB, and any other value yields XYC; for example,
            // layer 3 falls through to XYC.
            if (layer == 7) {
                var pushModel = new IFB(layer);
                FieldModel = pushModel;
                return pushModel;
            }

            if (layer == 8) {
                var wallModel = new PFB(layer);
                FieldModel = wallModel;
                return wallModel;
            }

            var model = new XYC(layer);
            FieldModel = model;

            return model;
        }

        public static void CreateOverheadCamera(Color? tableColor = null) {
            // fancyColors is true only when Zoom is an HND. While Zoom is still null the is test
            // gives false, so CreateZoom has to run first for it to count.
            var fancyColors = Zoom is HND;
            OverheadCamera = new SKD(fancyColors);
            if (tableColor != null) OverheadCamera.GV(tableColor.Value);
        }

        public static void ResetCameraPositions() {
            var controller = LLD.HLD.EB;
            var playerHitRect = LLD.HLD.HB;

            ZJ.XB(controller, true);
            ZJ.XB(playerHitRect, true);

            controller.VL = CameraPosition;
            playerHitRect.VL = HitRectPosition;
        }

        /// <summary>
        /// Calls Object.Destroy on each component, then empties the list so later Register calls
        /// start from nothing.
        /// </summary>
        public static void DestroyColliders() {
            foreach (var v in colliderScripts) {
                UnityEngine.Object.Destroy(v);
            }

            colliderScripts.Clear();
        }

        /// <summary>
        /// Zoom must be set, because UC is called on it without a check. The overhead-camera and
        /// scorer steps run only when SD.IR(OverheadCamera, null) holds.
        /// </summary>
        public static void RotateToOpposite() {
            Zoom.UC(-180, 0, iTween.EaseType.linear);
            KK.RB(FieldModel, -180);

            if (SD.IR(OverheadCamera, null)) {
                KK.RB(OverheadCamera, -180);
                OverheadCamera.HV();
                RotateScorer();
            }
        }

        /// <summary>
        /// Releases each stored object through UJ.AB and nulls its field, then destroys every
        /// registered component. Afterwards CreateZoom has to run again before RotateToOpposite.
        /// </summary>
        public static void Cleanup() {
            UJ.AB(Zoom);
            Zoom = null;

            UJ.AB(colliders);
            colliders = null;

            UJ.AB(FieldModel);
            FieldModel = null;

            UJ.AB(OverheadCamera);
            OverheadCamera = null;

            DestroyColliders();
            colliderScripts.Clear();
        }

        public static NZB Zoom { get { return zoom; } private set { zoom = value; } }

        public static float NarrowFieldOfView { get { return GN.KB(40, 45, 40); } }

        public static float WideFieldOfView { get { return GN.KB(50, 55, 50); } }

        public static QD FieldModel
        {
            get { return fieldModel; }
            private set { fieldModel = value; }
        }

        public static SKD OverheadCamera
        {
            get { return overheadCamera; }
            private set { overheadCamera = value; }
        }

        /// <summary>
        /// Returns without change when colliders is null or has no "Scorer" child. Otherwise it
        /// hands that child to KK.RB with -180, as RotateToOpposite does for the field model.
        /// </summary>
        private static void RotateScorer() {
            if (colliders == null) return;
            var view = RK.HB(colliders, "Scorer");
            if (view == null) return;

            KK.RB(view, -180);
        }

        /// <summary>
        /// target is ignored; only hostScored is forwarded, and only when SD.IR(LLD.KLD.AB, null)
        /// is true.
        /// </summary>
        private static void ScorePoint(FJD hostScored, KHD target) {
            if (SD.IR(LLD.KLD.AB, null)) LLD.KLD.AB.OU(hostScored);
        }
    }
}
