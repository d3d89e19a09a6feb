/*
 * Shows one bat skin. Show puts the texture that XQ.WQ.NP.CB returns for the skin id on
 * _skinLayer, then renders with a KND sized and layered by the placement. The rendered texture
 * goes to _renderTextureLayer, and a YL is built from that layer. AttachLayers uses RK.DB to pair
 * named paths of _logoAnimator with the back, mid and skin layers, and Dispose releases the
 * animator and the four layers.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

using UnityEngine;

namespace A
{
    public sealed class BatSkinView : KI
    {
        #region Fields

        private readonly SM _midLayer;
        private readonly QD _logoAnimator;
        private readonly SM _renderTextureLayer;
        private readonly SM _backLayer;
        private readonly BatSkinPlacement _skin;
        private readonly SM _skinLayer;
        private YL _holderGraphic;

        #endregion

        #region Methods

        public override void Dispose()
        {
            base.Dispose();
            UJ.AB(_logoAnimator);
            PM.AB(_midLayer);
            PM.AB(_renderTextureLayer);
            PM.AB(_backLayer);
            PM.AB(_skinLayer);
        }

        private void AttachLayers()
        {
            RK.DB(_logoAnimator, _backLayer, "base/baseBack");
            RK.DB(_logoAnimator, _backLayer, "base/baseFront");
            RK.DB(_logoAnimator, _midLayer, "base/shadowBase");
            RK.DB(_logoAnimator, _midLayer, "base/shadowUpright");
            RK.DB(_logoAnimator, _midLayer, "labelLogo");
            RK.DB(_logoAnimator, _skinLayer, "skin");
        }

        private void CreateHolderGraphic()
        {
            if (SD.IR(_holderGraphic, null))
            {
                return;
            }
            // The size comes from the placement rather than a fixed value, and the depth argument
            // is 3f here against 5f in BatFan.
            _holderGraphic = YL.LR(_renderTextureLayer.VB, _skin.Size, null, "BatSkinHolderGraphic", new QG(0f, 0f), null, null, false, 3f, this, 1f, YM.AB, 1f);
        }

        private void ApplySkin(Int32 skinId)
        {
            var skinTexture = XQ.WQ.NP.CB(skinId);
            _skinLayer.DC(skinTexture);
        }

        private void RenderBat()
        {
            // The KND is disposed when the block ends, after its texture has been wrapped in an ON
            // and handed to the layer.
            using (var renderer = new KND(_skin.Size, _skin.Layer, 10, 1, 3, 35, "RenderCamera"))
            {
                var texture = renderer.GB();
                _renderTextureLayer.DC(new ON(texture, true, null));
            }
        }

        public void Show(Int32 skinId)
        {
            // The render runs after the skin texture is set, and the graphic is built from
            // _renderTextureLayer only after that layer has received the rendered texture.
            ApplySkin(skinId);
            RenderBat();
            CreateHolderGraphic();
        }

        #endregion
    }
}
