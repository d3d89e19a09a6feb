/*
 * Builds the night club environment as a GameModel. ConfigureModel loads the environment layer and
 * creates nine materials, then binds them to named children of the layer. It also hides three
 * ceiling and reflection children and creates the local game. The lighting overrides keep those
 * nine materials in step with the base class, forwarding shader floats and swapping between lit
 * and unlit shaders, each swap followed by SetupQueuesOnly. Every override uses all nine material
 * fields, so each one relies on ConfigureModel having run first.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NightClub : GameModel
    {
        private MaterialModel _black;
        private MaterialModel _partyLightA;
        private MaterialModel _partyLightB;
        private MaterialModel _glassTrim;
        private MaterialModel _floorTrim;
        private MaterialModel _curtains;
        private MaterialModel _exteriorWall;
        private MaterialModel _neon;
        private ModelLayer _layer3;
        private MaterialModel _glass;

        public override void ConnectInputs(IInputSource first, IInputSource second)
        {
            // Both input sources feed the same handler, so input from either one is handled alike.
            first.Register(new InputHandler(OnInput));
            second.Register(new InputHandler(OnInput));
        }

        protected override ModelLayer ConfigureModel()
        {
            // The built layer is kept so renderers can be attached to its children and so it can
            // be returned as the model.
            _layer3 = AssetBundle.Models.Builders.LayerBuilder.Build(null, null, null, null, "Environment_NightCLub", null, null, false);

            _glass = CreateMaterial(AssetBundle.Shaders.Glass.REFLECTIVECUBE,
                                    AssetBundle.Images.Environments.Common.WINDOWGLASS);
            // Only the glass material gets a cube map and its own shader properties on top of the
            // shared texture setup.
            _glass.Object.SetTexture("_Cube", AssetBundle.CubeMaps.CONCERTHALL_CUBE);
            _glass.SetFloat("_Alpha", 0.4f);
            _glass.SetFloat("_RimPower", 0);
            _glass.SetFloat("_ReflMix", 0.25f);

            _neon = CreateMaterial(AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE,
                                   AssetBundle.Images.Environments.Nightclub.MATERIAL_NEON);
            _glassTrim = CreateMaterial(AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE,
                                        AssetBundle.Images.Environments.Nightclub.MATERIAL_GLASSTRIM);
            _partyLightA = CreateMaterial(AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE,
                                          AssetBundle.Images.Environments.Nightclub.MATERIAL_PARTYLIGHTA);
            _partyLightB = CreateMaterial(AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE,
                                          AssetBundle.Images.Environments.Nightclub.MATERIAL_PARTYLIGHTB);
            _floorTrim = CreateMaterial(AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE,
                                        AssetBundle.Images.Environments.Nightclub.MATERIAL_FLOORTRIM);
            _curtains = CreateMaterial(AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE,
                                       AssetBundle.Images.Environments.Nightclub.MATERIAL_FLOORTRIM);
            _black = CreateMaterial(AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE,
                                    AssetBundle.Images.Environments.Nightclub.MATERIAL_WALLSANDFLOOR);
            _exteriorWall = CreateMaterial(AssetBundle.Shaders.MOBILEDIFFUSE,
                                           AssetBundle.Images.Environments.Nightclub.EXTERIORWALL);

            // This call must come after all nine materials exist, because it sets a queue on each
            // of them.
            SetupQueuesOnly();

            // Each call binds one material to the child at the given path inside the layer.
            ModelLayerUtil.CreateRenderer(_layer3, _floorTrim, "LAYER_002/floor");
            ModelLayerUtil.CreateRenderer(_layer3, _black, "LAYER_002/floorFar");

            ModelLayerUtil.CreateRenderer(_layer3, _partyLightA, "LAYER_003/central");
            ModelLayerUtil.CreateRenderer(_layer3, _partyLightB, "LAYER_003/east");
            ModelLayerUtil.CreateRenderer(_layer3, _exteriorWall, "LAYER_003/west");
            ModelLayerUtil.CreateRenderer(_layer3, _curtains, "LAYER_003/netting");
            ModelLayerUtil.CreateRenderer(_layer3, _glass, "LAYER_003/glass");

            // These three children are kept but faded to zero alpha, and the night ceiling pieces
            // below are rendered instead.
            ModelLayerUtil.GetChild(_layer3, "LAYER_001/ceiling").SetAlpha(0f);
            ModelLayerUtil.GetChild(_layer3, "LAYER_001/centralREFL").SetAlpha(0f);
            ModelLayerUtil.GetChild(_layer3, "LAYER_001/eastWallREFL").SetAlpha(0f);

            ModelLayerUtil.CreateRenderer(_layer3, _neon, "LAYER_001/ceiling_NIGHT");
            ModelLayerUtil.CreateRenderer(_layer3, _glassTrim, "LAYER_001/ceiling_NIGHTFADE");

            // Each configuration of the model creates a new game through the shared controller.
            LocalTTTGame = TTTController.SharedInstance.CreateGame();

            return _layer3;
        }


        protected override void SetFloatMethod(string p, float value)
        {
            // Base handling runs first, then the same property and value go to every material so
            // all surfaces react together.
            base.SetFloatMethod(p, value);

            _glassTrim.Object.SetFloat(p, value);
            _neon.Object.SetFloat(p, value);
            _partyLightA.Object.SetFloat(p, value);
            _partyLightB.Object.SetFloat(p, value);
            _exteriorWall.Object.SetFloat(p, value);
            _floorTrim.Object.SetFloat(p, value);
            _black.Object.SetFloat(p, value);
            _curtains.Object.SetFloat(p, value);
            _glass.Object.SetFloat(p, value);
        }

        protected override void SetUnlitMethod()
        {
            base.SetUnlitMethod();

            // All other surfaces switch to FASTUNLIT, while the glass gets GHOSTUNLIT and so stays
            // on a shader apart from the rest.
            _glassTrim.Object.shader = AssetBundle.Shaders.FASTUNLIT;
            _neon.Object.shader = AssetBundle.Shaders.FASTUNLIT;
            _partyLightA.Object.shader = AssetBundle.Shaders.FASTUNLIT;
            _partyLightB.Object.shader = AssetBundle.Shaders.FASTUNLIT;
            _exteriorWall.Object.shader = AssetBundle.Shaders.FASTUNLIT;
            _floorTrim.Object.shader = AssetBundle.Shaders.FASTUNLIT;
            _black.Object.shader = AssetBundle.Shaders.FASTUNLIT;
            _curtains.Object.shader = AssetBundle.Shaders.FASTUNLIT;
            _glass.Object.shader = AssetBundle.Shaders.GHOSTUNLIT;

            // Queues are set again after the shader swap so the fixed draw order holds whatever
            // queue the new shaders carry.
            SetupQueuesOnly();
        }

        protected override void SetLitMethod()
        {
            base.SetLitMethod();

            _glassTrim.Object.shader = AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE;
            _neon.Object.shader = AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE;
            _partyLightA.Object.shader = AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE;
            _partyLightB.Object.shader = AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE;
            _exteriorWall.Object.shader = AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE;
            _floorTrim.Object.shader = AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE;
            _black.Object.shader = AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE;
            _curtains.Object.shader = AssetBundle.Shaders.MOBILEBUMPEDDIFFUSE;
            // In lit mode the glass uses GHOSTBUMPEDSPECULAR, not the reflective cube shader it
            // was created with.
            _glass.Object.shader = AssetBundle.Shaders.GHOSTBUMPEDSPECULAR;

            SetupQueuesOnly();
        }

        /// <summary>
        /// Unity draws lower queues first. floorTrim goes in the BACKGROUND queue and black in
        /// GEOMETRY. glassTrim and neon sit at 2000, and the lights, exterior wall, curtains and
        /// glass sit at 2002, after those at 2000.
        /// </summary>
        private void SetupQueuesOnly()
        {
            _glassTrim.Object.renderQueue = 2000;
            _neon.Object.renderQueue = 2000;
            _floorTrim.Object.renderQueue = RenderQueues.BACKGROUND;
            _black.Object.renderQueue = RenderQueues.GEOMETRY;
            _partyLightA.Object.renderQueue = 2002;
            _partyLightB.Object.renderQueue = 2002;
            _exteriorWall.Object.renderQueue = 2002;
            _curtains.Object.renderQueue = 2002;
            _glass.Object.renderQueue = 2002;
        }
    }
}
