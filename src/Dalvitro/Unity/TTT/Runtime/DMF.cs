/*
 * Manages the graphics behind a skin-holder portrait. Update applies the skin textures for an id
 * to the logo graphic, renders a texture into the holder's back graphic, then creates the portrait
 * on top of it if needed. Dispose releases the canvas and the four graphics after the base
 * cleanup.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DMF : AI
    {
        // Fields

        private readonly HM _baseFrontGraphic;
        private readonly OD _canvas;
        private readonly HM _controllerGraphic;
        private readonly HM _holderBackGraphic;
        private readonly EMF _instanceIdProvider;
        private readonly HM _logoGraphic;
        private LL _portrait;

        // Methods

        public override void Dispose()
        {
            base.Dispose();
            IJ.AB(_canvas);
            Dalvitro.Unity.TTT.Runtime.EM.AB<HM>(_controllerGraphic);
            Dalvitro.Unity.TTT.Runtime.EM.AB<HM>(_holderBackGraphic);
            Dalvitro.Unity.TTT.Runtime.EM.AB<HM>(_baseFrontGraphic);
            Dalvitro.Unity.TTT.Runtime.EM.AB<HM>(_logoGraphic);
        }

        private void CreateHierarchy()
        {
            FK.DB(_canvas, _baseFrontGraphic, "base/baseBack");
            FK.DB(_canvas, _baseFrontGraphic, "base/baseFront");
            FK.DB(_canvas, _controllerGraphic, "base/shadowBase");
            FK.DB(_canvas, _controllerGraphic, "base/shadowUpright");
            FK.DB(_canvas, _controllerGraphic, "labelLogo");
            FK.DB(_canvas, _logoGraphic, "skin");
        }

        private void CreatePortrait()
        {
            // Returns early when QD.UR(_portrait, null) holds, so repeated Update calls skip
            // rebuilding the portrait.
            if (QD.UR(_portrait, null))
                return;

            _portrait = LL.XR(_holderBackGraphic.OB, _instanceIdProvider.IB, null, "BatSkinHolderGraphic",
                new IG(0f, 0f), null, null, false, 3f, this, 1f, default(MM), 1f);
        }

        private void CreateRenderTexture()
        {
            // The using declaration disposes the FKD when this method returns, so its texture is
            // taken and handed to the holder graphic before then.
            using var renderTexture = new FKD(_instanceIdProvider.IB, _instanceIdProvider.JB, 10, 1, 3, 35, "RenderCamera");
            var texture = renderTexture.GB();
            _holderBackGraphic.SB(new DN(texture, true, null));
        }

        private void CreateSkin(int skinId)
        {
            var skinTextures = LQ.KQ.WO.CB(skinId);
            _logoGraphic.SB(skinTextures);
        }

        public void Update(int skinId)
        {
            CreateSkin(skinId);
            CreateRenderTexture();
            CreatePortrait();
        }
    }
}
