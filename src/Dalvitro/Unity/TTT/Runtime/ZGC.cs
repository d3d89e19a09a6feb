/*
 * Creates a sphere named "WitnessBall", scaled to 0.12 and with its UL set to the given ball. It
 * gets a material of its own, which RM passes to GD.BB.
 */
using Dalvitro.Unity.TTT.Config;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZGC : SD
    {
        private readonly Material _material;

        public ZGC(FJD ball)
        {
            LL = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            // Each instance builds its own Material from BF.ZE.JB with a white texture from SG.DB.
            // It is assigned as sharedMaterial and passed to GD.BB after the base RM.
            var existing = new Material(BF.ZE.JB);
            existing.mainTexture = SG.DB(Color.white);
            this._material = existing;
            LL.renderer.sharedMaterial = this._material;
            base.UL = (QD)ball;
            TL = "WitnessBall";
            PL = Dalvitro.Unity.TTT.Runtime.BM.AB;

            YL = new Vector3(0.12f, 0.12f, 0.12f);
        }
        
        protected override void RM()
        {
            base.RM();
            GD.BB(this._material);
        }
    }
}
