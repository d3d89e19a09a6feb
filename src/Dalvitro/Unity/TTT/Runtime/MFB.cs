/*
 * Builds a bat from a model index and a skin number. The constructor creates an empty named
 * GameObject at the given position, instantiates the inner bat model under it, finds the handle,
 * rubber and skin parts by name, and gives them two materials made from PO's shader. The handle
 * uses handleMaterial, while rubber and skin share skinMaterial, and ApplySkinMaterial treats the
 * two parts differently depending on whether the skin number is 0. MO and RS swap meshes and
 * reapply materials, JO pushes one render queue into both materials, and an AFB controller can be
 * attached through LO and released through NO.
 */
using Dalvitro.Unity.TTT.Runtime.Patch;
using Dalvitro.Unity.TTT.Runtime.Remote;
using Dalvitro.Unity.TTT.Runtime.Data;
using Dalvitro.Unity.TTT.Runtime.Layer;
using Dalvitro.Unity.TTT.Runtime.Life;
using Dalvitro.Unity.TTT.Runtime.State;
using Lanrimex.Unity.Runtime;
using Lanrimex.Unity.Runtime.Child;
using Lanrimex.Unity.Runtime.Cache;
using Lanrimex.Unity.Runtime.Config;
using Lanrimex.Unity.Runtime.Foundation;
using Lanrimex.Unity.Runtime.Resource;
using System;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// 배트. LO 함수를 통해 AFB 인스턴스를 지정할 수 있다.
    /// </summary>
    public class MFB : SD
    {
        private readonly string batName;

        private SM skinMaterial;
        private QD handle;
        private SM handleMaterial;
        /// <summary>
        /// Inner bat model created in CreateParts; IO exposes it and OFB passes it to ZJ.VB.
        /// </summary>
        protected QD OD;

        /// <summary>
        /// Starts as GFB.QO and goes back to it after NO; RS asks it whether a skin number is
        /// allowed.
        /// </summary>
        private AFB controller;

        private int renderQueue;
        private QD rubber;
        private QD skin;

        private int modelIndex;
        private int skinIndex;

        /// <summary>
        /// 새 배트를 생성한다.
        /// </summary>
        /// <param name="position">배트 위치</param>
        public MFB(int batId, int skinNumber, UnityEngine.Vector3 position, string instanceId, string suffix = null, WJ layer = null)
        {
            controller = GFB.QO;
            HO = CNC.MB(batId).RB;
            KO = skinNumber;
            // When JK.CB(suffix) is true the name is just instanceId; otherwise instanceId "p1"
            // with suffix "L" gives "p1_L".
            this.batName = instanceId + (JK.CB(suffix) ? String.Empty : "_" + suffix);

            CB = true;
            base.LL = new GameObject();
            base.LL.name = this.batName;
            base.LL.transform.position = position;

            // A null layer falls back to BNC.AB.
            base.PL = layer ?? BNC.AB;

            // CreateParts reads HO, batName and base.PL, so those are set first. JO is set only
            // afterwards because its setter writes into the materials CreateParts creates, and
            // those are still null before it.
            CreateParts();

            JO = ABC.FB;
        }

        public int HO
        {
            get { return this.modelIndex; }
            private set { this.modelIndex = value; }
        }

        /// <summary>
        /// 내부 배트 객체를 속성 형태로 반환한다.
        /// </summary>
        public QD IO
        {
            get { return OD; }
        }

        /// <summary>
        /// 해당하는 field 값을 변경한다.
        /// </summary>
        public int JO
        {
            get { return this.renderQueue; }

            set
            {
                this.renderQueue = value;

                // Both materials get the same queue, and ApplySkinMaterial and ApplyHandleMaterial
                // re-read this.renderQueue each time they run.
                handleMaterial.AC = this.renderQueue;
                this.skinMaterial.AC = this.renderQueue;
            }
        }

        public int KO
        {
            get { return this.skinIndex; }
            private set { this.skinIndex = value; }
        }

        /// <summary>
        /// 해당하는 field 값을 변경한다.
        /// </summary>
        public void LO(AFB value)
        {
            // The new controller is stored, given this bat through ML, and then LL is called; any
            // previous controller is replaced without a call to NL.
            controller = value;
            controller.ML(this);
            controller.LL();
        }

        public void RS(int skinNumber)
        {
            // A skin number the controller rejects leaves KO, meshes and materials unchanged.
            if (!controller.KL(skinNumber))
            {
                return;
            }

            KO = skinNumber;

            // The skin material is applied before the meshes are reset, and ApplyMaterials below
            // applies it again together with the handle.
            ApplySkinMaterial();

            ((PD)handle).LL.GetComponent<MeshFilter>().mesh = XQ.HO.CO.BB(HO);
            ((PD)rubber).LL.GetComponent<MeshFilter>().mesh = XQ.HO.CO.CB(HO);
            ((PD)skin).LL.GetComponent<MeshFilter>().mesh = XQ.HO.CO.DB(HO);

            ApplyMaterials();
        }

        public virtual void MO(int model)
        {
            // The same model is a no-op; unlike RS there is no controller check here, and KO keeps
            // its value.
            if (HO == model)
            {
                return;
            }

            HO = model;

            ((PD)handle).LL.GetComponent<MeshFilter>().mesh = XQ.HO.CO.BB(model);
            ((PD)rubber).LL.GetComponent<MeshFilter>().mesh = XQ.HO.CO.CB(model);
            ((PD)skin).LL.GetComponent<MeshFilter>().mesh = XQ.HO.CO.DB(model);
            

            ApplyMaterials();
        }

        public void NO(System.Action callback = null)
        {
            // NL receives the callback first, then the slot goes back to GFB.QO so that later RS
            // calls ask it instead.
            controller.NL(callback);
            controller = GFB.QO;
        }

        /// <summary>
        /// Offset of the inner model inside the bat root; zero here, and OFB overrides it.
        /// </summary>
        protected virtual UnityEngine.Vector3 OO()
        {
            return UnityEngine.Vector3.zero;
        }

        /// <summary>
        /// Shader used for both the handle and skin materials; subclasses may return another.
        /// </summary>
        protected virtual UnityEngine.Shader PO()
        {
            return XQ.BP.AP.HB;
        }

        protected override void RM()
        {
            // Here base.RM runs before the materials are passed to PM.AB.
            base.RM();
            PM.AB(skinMaterial);
            PM.AB(handleMaterial);
        }

        private void CreateParts()
        {
            OD = XQ.SO.FB(HO).BB(OO(), null, null, base.PL, this.batName + "_InnerBat", this, null, true);
            // Model indices start at 0 while part names start at 1 with two digits: HO 0 gives
            // "bat01_handle" and HO 11 gives "bat12_handle".
            int number = HO + 1;
            handle = RK.HB(OD, JK.BB("bat{0:00}_handle", number));
            rubber = RK.HB(OD, JK.BB("bat{0:00}_rubber", number));
            skin = RK.HB(OD, JK.BB("bat{0:00}_skin", number));

            handle.TL = "Handle";
            rubber.TL = "Rubber";
            skin.TL = "Skin";

            handle.PL = base.PL;
            rubber.PL = base.PL;
            skin.PL = base.PL;

            handleMaterial = new TM(PO()).RB();
            skinMaterial = new TM(PO()).RB();

            ApplyMaterials();
        }

        private void ApplySkinMaterial()
        {
            // Skin 0 passes 0 to skin.KM and rubber.LM and takes a model-based texture from
            // NP.BB(HO). Any other skin swaps the parts for those calls and takes NP.CB(KO).
            if (KO == 0)
            {
                skin.KM(0f);

                rubber.LM(0f);

                skinMaterial.DC(XQ.WQ.NP.BB(HO));
                skinMaterial.AC = this.renderQueue;
            }
            else
            {
                rubber.KM(0f);

                skin.LM(0f);

                skinMaterial.DC(XQ.WQ.NP.CB(KO));
                skinMaterial.AC = this.renderQueue;
            }
        }

        private void ApplyHandleMaterial()
        {
            handleMaterial.DC(XQ.WQ.NP.AB(HO));
            handleMaterial.AC = this.renderQueue;
        }

        private void ApplyMaterials()
        {
            // Materials are bound to the parts before their textures and queue are set, so the two
            // calls below adjust materials that are already in use.
            RK.DB(handle, handleMaterial);
            RK.DB(rubber, skinMaterial);
            RK.DB(skin, skinMaterial);
            
            ApplyHandleMaterial();
            ApplySkinMaterial();
        }
    }
}
