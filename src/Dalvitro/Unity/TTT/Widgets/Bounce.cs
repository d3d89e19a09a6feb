/*
 * Builds the Bounce arena: it instantiates the environment model, creates ten materials, binds
 * each one to a named child of the model, and picks the large-environment ambience. The material
 * fields are shared with every other method. The fade hooks swap each material's shader to a
 * colour-multiplier variant and write a named float onto all ten during a fade. Afterwards they
 * swap the usual shaders back, and each swap is followed by SetRenderQueues so the draw order set
 * there holds again. A new material has to be added to CreateInstance, all three fade hooks and
 * SetRenderQueues.
 */
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Widgets
    {
    public class Bounce : Arena
        {
        /// <summary>
        /// These are kept in fields so the fade hooks can reach each material again; none of the
        /// hooks checks for null, so they rely on CreateInstance having run first.
        /// </summary>
        Dalvitro.Unity.Widgets.IMaterialis ceilingMaterial;
        Dalvitro.Unity.Widgets.IMaterialis centralMaterial;
        Dalvitro.Unity.Widgets.IMaterialis eastMaterial;
        Dalvitro.Unity.Widgets.IMaterialis floorMaterial;
        Dalvitro.Unity.Widgets.IMaterialis floorFarMaterial;
        Dalvitro.Unity.Widgets.IMaterialis westMaterial;
        Dalvitro.Unity.Widgets.IMaterialis centralReflMaterial;
        Dalvitro.Unity.Widgets.IMaterialis eastReflMaterial;
        Dalvitro.Unity.Widgets.IMaterialis nettingMaterial;
        /// <summary>
        /// Kept so that children of the model can be looked up by path while materials are bound.
        /// </summary>
        Dalvitro.Unity.Widgets.IInstance instanceGeometry;
        Dalvitro.Unity.Widgets.IMaterialis glassMaterial;

        protected override Dalvitro.Unity.Widgets.IInstance CreateInstance()
            {
            instanceGeometry = TTT.Assets.Models.Enivornments.Bounce.Instantiate (name:TTT.Assets.Tags.Environment + "_Bounce");
            // Glass is the only material given a reflection cube map: _Cube is set directly on the
            // underlying Material, while _RimPower 0 and _ReflMix 0.4 go through the wrapper's
            // SetFloat.
            glassMaterial = CreateAndRetainMaterial (TTT.Assets.Shaders.Custom.AlphaSourceRefAdd, TTT.Assets.Textures.Environments.Bounce.Glass); 
            glassMaterial.Material.SetTexture ("_Cube", TTT.Assets.CubeMaps.BounceBlur0);
            glassMaterial.SetFloat ("_RimPower", 0f);
            glassMaterial.SetFloat ("_ReflMix", 0.4f);

            ceilingMaterial = CreateAndRetainMaterial (TTT.Assets.Shaders.SelfIllum, TTT.Assets.Textures.Environments.Bounce.Ceiling);
            centralMaterial = CreateAndRetainMaterial (TTT.Assets.Shaders.SelfIllum, TTT.Assets.Textures.Environments.Bounce.Central);
            // The reflection surfaces reuse the Central and East textures but get their own
            // material objects, which is what lets them sit in queue 2000 while the solid walls
            // sit in 2002.
            centralReflMaterial = CreateAndRetainMaterial (TTT.Assets.Shaders.SelfIllum, TTT.Assets.Textures.Environments.Bounce.Central);
            eastMaterial = CreateAndRetainMaterial (TTT.Assets.Shaders.SelfIllum, TTT.Assets.Textures.Environments.Bounce.East);
            eastReflMaterial = CreateAndRetainMaterial (TTT.Assets.Shaders.SelfIllum, TTT.Assets.Textures.Environments.Bounce.East);
            floorMaterial = CreateAndRetainMaterial (TTT.Assets.Shaders.AlphaSelfIllum, TTT.Assets.Textures.Environments.Bounce.Floor);
            // Netting shares the floor's texture and alpha shader, yet its queue (2002) differs
            // from the floor's.
            nettingMaterial = CreateAndRetainMaterial (TTT.Assets.Shaders.AlphaSelfIllum, TTT.Assets.Textures.Environments.Bounce.Floor);
            floorFarMaterial = CreateAndRetainMaterial (TTT.Assets.Shaders.SelfIllum, TTT.Assets.Textures.Environments.Bounce.FloorFar);
            westMaterial = CreateAndRetainMaterial (TTT.Assets.Shaders.AlphaSelfIllumAlphaCombineWithDepth, TTT.Assets.Textures.Environments.Bounce.West);

            SetRenderQueues ();
     
            //switch off day night
            instanceGeometry.FindChild ("LAYER_001/ceiling_NIGHT").Disable ();
            instanceGeometry.FindChild ("LAYER_001/ceiling_NIGHTFADE").Disable ();

            // Each path names a child inside the model hierarchy, so renaming a node in the model
            // means changing the matching string here.
            instanceGeometry.AddMaterial (ceilingMaterial, "LAYER_001/ceiling");
            instanceGeometry.AddMaterial (centralReflMaterial, "LAYER_001/centralREFL");
            instanceGeometry.AddMaterial (eastReflMaterial, "LAYER_001/eastWallREFL");
            instanceGeometry.AddMaterial (floorMaterial, "LAYER_002/floor");
            instanceGeometry.AddMaterial (floorFarMaterial, "LAYER_002/floorFar");
            instanceGeometry.AddMaterial (centralMaterial, "LAYER_003/central");
            instanceGeometry.AddMaterial (eastMaterial, "LAYER_003/east");
            instanceGeometry.AddMaterial (westMaterial, "LAYER_003/west");
            instanceGeometry.AddMaterial (nettingMaterial, "LAYER_003/netting");
            instanceGeometry.AddMaterial (glassMaterial, "LAYER_003/glass");

            this.ambienceSoundEffect = TTT.Audio.Sfx.Ambience.LargeEnvironments();
            return instanceGeometry;
            }

        /// <summary>
        /// Writes the float named by propertyName onto all ten materials after the base class has
        /// handled its own; a material whose current shader lacks that property is unaffected by
        /// it.
        /// </summary>
        protected override void OnFadeTo(string propertyName, float multiplier)
            {
            base.OnFadeTo (propertyName, multiplier);
            ceilingMaterial.Material.SetFloat (propertyName, multiplier);
            centralMaterial.Material.SetFloat (propertyName, multiplier);
            eastMaterial.Material.SetFloat (propertyName, multiplier);
            floorMaterial.Material.SetFloat (propertyName, multiplier);
            floorFarMaterial.Material.SetFloat (propertyName, multiplier);
            westMaterial.Material.SetFloat (propertyName, multiplier);
            centralReflMaterial.Material.SetFloat (propertyName, multiplier);
            eastReflMaterial.Material.SetFloat (propertyName, multiplier);
            nettingMaterial.Material.SetFloat (propertyName, multiplier);
            glassMaterial.Material.SetFloat (propertyName, multiplier);
            }

        /// <summary>
        /// Moves every material to a colour-multiplier shader, with glass alone taking the alpha
        /// variant, then reapplies the queues so the draw order is the one SetRenderQueues fixes
        /// rather than whatever the new shaders default to.
        /// </summary>
        protected override void OnPrepareFadeMaterials()
            {
            base.OnPrepareFadeMaterials ();
            ceilingMaterial.Material.shader = TTT.Assets.Shaders.SelfIllumColourMultiplier;
            centralMaterial.Material.shader = TTT.Assets.Shaders.SelfIllumColourMultiplier;
            eastMaterial.Material.shader = TTT.Assets.Shaders.SelfIllumColourMultiplier;
            floorMaterial.Material.shader = TTT.Assets.Shaders.SelfIllumColourMultiplier;
            floorFarMaterial.Material.shader = TTT.Assets.Shaders.SelfIllumColourMultiplier;
            westMaterial.Material.shader = TTT.Assets.Shaders.SelfIllumColourMultiplier;
            centralReflMaterial.Material.shader = TTT.Assets.Shaders.SelfIllumColourMultiplier;
            eastReflMaterial.Material.shader = TTT.Assets.Shaders.SelfIllumColourMultiplier;
            nettingMaterial.Material.shader = TTT.Assets.Shaders.SelfIllumColourMultiplier;
            glassMaterial.Material.shader = TTT.Assets.Shaders.AlphaSelfIllumColourMultiplier;
            SetRenderQueues ();
            }

        /// <summary>
        /// Puts back the non-fade shaders and reapplies the queues for the same reason as in
        /// OnPrepareFadeMaterials.
        /// </summary>
        protected override void OnResetFadeMaterials()
            {
            base.OnResetFadeMaterials ();
            ceilingMaterial.Material.shader = TTT.Assets.Shaders.SelfIllum;
            centralMaterial.Material.shader = TTT.Assets.Shaders.SelfIllum;
            eastMaterial.Material.shader = TTT.Assets.Shaders.SelfIllum;
            floorMaterial.Material.shader = TTT.Assets.Shaders.AlphaSelfIllum;
            floorFarMaterial.Material.shader = TTT.Assets.Shaders.SelfIllum;
            westMaterial.Material.shader = TTT.Assets.Shaders.AlphaSelfIllumAlphaCombineWithDepth;
            centralReflMaterial.Material.shader = TTT.Assets.Shaders.SelfIllum;
            eastReflMaterial.Material.shader = TTT.Assets.Shaders.SelfIllum;
            nettingMaterial.Material.shader = TTT.Assets.Shaders.AlphaSelfIllum;
            glassMaterial.Material.shader = TTT.Assets.Shaders.AlphaSelfIllum;
            SetRenderQueues ();
            }

        /// <summary>
        /// Unity draws lower render queues first: the ceiling and both reflection layers at 2000
        /// are drawn before the walls, netting and glass at 2002. The two floor materials use the
        /// shared RenderQueue values.
        /// </summary>
        void SetRenderQueues()
            {
            ceilingMaterial.Material.renderQueue = 2000;
            centralReflMaterial.Material.renderQueue = 2000;
            eastReflMaterial.Material.renderQueue = 2000;
            floorMaterial.Material.renderQueue = RenderQueue.FloorTransparent;
            floorFarMaterial.Material.renderQueue = RenderQueue.Floor;
            centralMaterial.Material.renderQueue = 2002;
            eastMaterial.Material.renderQueue = 2002;
            westMaterial.Material.renderQueue = 2002;
            nettingMaterial.Material.renderQueue = 2002;
            glassMaterial.Material.renderQueue = 2002;
            }
        }

    }
