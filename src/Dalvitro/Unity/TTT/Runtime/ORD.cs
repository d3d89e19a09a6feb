/*
 * Wraps a button built from three named parts that share one material. FB creates the material and
 * the object and sets the parent. It must run before any other method, because they all use those
 * fields. GB and IB switch the material's shader between XQ.BP.JB and XQ.BP.LB, the shader it was
 * created with. Dispose releases the material and the object.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ORD : UT, IDisposable
    {
        private QD buttonObject;

        private SM buttonMaterial;

        public Action DB
        {
            get;
            private set;
        }

        public ORD(Action action)
        {
            DB = action;
        }

        public void EB()
        {
            buttonObject.ML.DB.JB(0f, null);
        }

        public void FB(QD parent)
        {
            buttonMaterial = new TM(XQ.BP.LB, XQ.WQ.QP.LG, null).RB();
            buttonObject = XQ.SO.LO.KB.BB(new Vector3(0f, 0f, 0f), null, null, null, null, null, null, false);
            RK.DB(buttonObject, buttonMaterial, "GAMES_txt");
            RK.DB(buttonObject, buttonMaterial, "LOZENGE_icon");
            RK.DB(buttonObject, buttonMaterial, "PLAY_txt");
            buttonObject.UL = parent;
        }

        public void GB()
        {
            buttonMaterial.VB.shader = XQ.BP.JB;
        }

        public void HB()
        {
            buttonObject.ML.DB.IB();
        }

        public void IB()
        {
            buttonMaterial.VB.shader = XQ.BP.LB;
        }

        public void JB()
        {
            buttonObject.ML.DB.HB(0f);
        }

        public void Dispose()
        {
            buttonMaterial.SB();
            UJ.AB(buttonObject);
        }
    }
}
