/*
 * Builds the church hall arena: a walls material and a floor material are bound to two named
 * children, the underground part of the model is switched off, and the small-environment ambience
 * is chosen. The fade hooks move both materials to colour-multiplier shaders and back, reapplying
 * the render queues after each shader change.
 */
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Widgets
    {
    public class ChurchHall : Arena
        {
        Dalvitro.Unity.Widgets.IMaterialis floorMaterial;
        Dalvitro.Unity.Widgets.IMaterialis wallsMaterial;

        protected override Dalvitro.Unity.Widgets.IInstance CreateInstance()
            {
            var instance = TTT.Assets.Models.Enivornments.ChurchHall.Instantiate (name: TTT.Assets.Tags.Environment + "_ChurchHall");

            // The floor starts on an opaque SelfIllum shader and goes back to it after a fade is
            // reset.
            floorMaterial = CreateAndRetainMaterial (TTT.Assets.Shaders.SelfIllum, TTT.Assets.Textures.Environments.ChurchHall.Floor);
            wallsMaterial = CreateAndRetainMaterial (TTT.Assets.Shaders.SelfIllum, TTT.Assets.Textures.Environments.ChurchHall.Walls);

            SetRenderQueues ();

            instance.AddMaterial (wallsMaterial, "WALLS_churchHall");
            instance.AddMaterial (floorMaterial, "FLOOR_churchHall");
            // The underground child is disabled rather than removed, so it stays in the hierarchy.
            instance.FindChild ("UNDERGROUND_churchHall").Disable ();

            this.ambienceSoundEffect = TTT.Audio.Sfx.Ambience.SmallEnvironments();


            return instance;
            }

        /// <summary>
        /// Pushes the fade value onto both materials after the base class has handled its own.
        /// </summary>
        protected override void OnFadeTo(string propertyName, float multiplier)
            {
            base.OnFadeTo (propertyName, multiplier);
            floorMaterial.Material.SetFloat (propertyName, multiplier);
            wallsMaterial.Material.SetFloat (propertyName, multiplier);
            }

        protected override void OnPrepareFadeMaterials()
            {
            base.OnPrepareFadeMaterials ();
            // Only the floor takes the alpha multiplier variant during a fade; the walls stay on
            // the opaque one.
            floorMaterial.Material.shader = TTT.Assets.Shaders.AlphaSelfIllumColourMultiplier;
            wallsMaterial.Material.shader = TTT.Assets.Shaders.SelfIllumColourMultiplier;
            SetRenderQueues ();
            }

        protected override void OnResetFadeMaterials()
            {
            base.OnResetFadeMaterials ();
            floorMaterial.Material.shader = TTT.Assets.Shaders.SelfIllum;
            wallsMaterial.Material.shader = TTT.Assets.Shaders.SelfIllum;
            SetRenderQueues ();
            }

        /// <summary>
        /// The walls go into the shared FloorTransparent queue and the floor into the Floor queue,
        /// so their draw order follows those two values.
        /// </summary>
        void SetRenderQueues()
            {
            wallsMaterial.Material.renderQueue = RenderQueue.FloorTransparent;
            floorMaterial.Material.renderQueue = RenderQueue.Floor;
            }


        }
    }
