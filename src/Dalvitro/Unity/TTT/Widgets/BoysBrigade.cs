/*
 * Builds the Boys' Brigade arena from a walls material and a floor material bound to two named
 * children of the model, with the small-environment ambience. The fade hooks swap both materials
 * to colour-multiplier shaders and back. After each swap they set the floor colour and the render
 * queues again.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Data;

namespace Dalvitro.Unity.TTT.Widgets
    {
    public class BoysBrigade : Arena
        {
        /// <summary>
        /// The alpha passed to GetAlphaColor every time the floor's _Color is set.
        /// </summary>
        const float floorAlpha = 0.97f;
        Dalvitro.Unity.Widgets.IMaterialis floorMaterial;
        Dalvitro.Unity.Widgets.IMaterialis wallsMaterial;


        protected override Dalvitro.Unity.Widgets.IInstance CreateInstance()
            {
            var instance = TTT.Assets.Models.Enivornments.BoysBrigade.Instantiate (name: TTT.Assets.Tags.Environment + "_BoysBrigade");

            floorMaterial = CreateAndRetainMaterial (TTT.Assets.Shaders.AlphaSelfIllumAlphaCombine, TTT.Assets.Textures.Environments.BoysBrigade.Floor); 
            wallsMaterial = CreateAndRetainMaterial (TTT.Assets.Shaders.SelfIllum, TTT.Assets.Textures.Environments.BoysBrigade.Walls);

            SetRenderQueues ();

            instance.AddMaterial (wallsMaterial, "WALLS_boysBrigade");
            instance.AddMaterial (floorMaterial, "FLOOR_boysBrigade");

            this.ambienceSoundEffect = Sfx.Ambience.SmallEnvironments();

            // The colour is set here after creation, and both fade hooks set it again after their
            // shader swaps, so the floor carries the same _Color under each of its shaders.
            floorMaterial.SetColor ("_Color", GetAlphaColor (floorAlpha));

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
            floorMaterial.Material.shader = TTT.Assets.Shaders.AlphaSelfIllumColourMultiplierAlphaCombine;
            wallsMaterial.Material.shader = TTT.Assets.Shaders.SelfIllumColourMultiplier;
            floorMaterial.SetColor ("_Color", GetAlphaColor (floorAlpha));
            SetRenderQueues ();
            }

        protected override void OnResetFadeMaterials()
            {
            base.OnResetFadeMaterials ();
            floorMaterial.Material.shader = TTT.Assets.Shaders.AlphaSelfIllumAlphaCombine;
            wallsMaterial.Material.shader = TTT.Assets.Shaders.SelfIllum;
            floorMaterial.SetColor ("_Color", GetAlphaColor (floorAlpha));
            SetRenderQueues ();
            }

        /// <summary>
        /// Walls draw in the opaque 2000 queue and the floor in the shared FloorTransparent queue.
        /// </summary>
        void SetRenderQueues()
            {
            wallsMaterial.Material.renderQueue = 2000;
            floorMaterial.Material.renderQueue = RenderQueue.FloorTransparent;
            }

        }
    }
