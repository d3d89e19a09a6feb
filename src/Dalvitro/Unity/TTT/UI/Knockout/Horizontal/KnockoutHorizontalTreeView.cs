/*
 * Builds a horizontal knockout bracket from an instantiated tournament model and exposes one slot
 * object per name tag: 16 first-round, 8 second-round, 4 quarter, 2 semi and 1 final. The
 * constructor creates six retained materials, and Prepare tidies object names, removes text
 * renderers, assigns the four layer materials and sets up the trophy. The constructor then looks
 * up each name tag by path and wraps it in its slot object. Each ProgressTo method first calls the
 * stage before it, so one call rebuilds the whole bracket state up to that stage. The Show methods
 * only step between two neighbouring stages. Dispose releases everything the constructor created,
 * ending with the tree.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Knockout.Horizontal
{
    public class KnockoutHorizontalTreeView : IDisposable
    {
        /// <summary>
        /// Render queues rise from layer 0 to layer 3, so materials on a higher layer are drawn
        /// later and appear over lower ones.
        /// </summary>
        const int layer0RenderQueue = 9000;
        const int layer1RenderQueue = 9001;
        const int layer2RenderQueue = 9002;
        const int layer3RenderQueue = 9003;

        readonly IMaterialis layer0Material;
        readonly IMaterialis layer1Material;
        readonly IMaterialis layer2Material;
        readonly IMaterialis layer3Material;
        /// <summary>
        /// Chip variants use the same texture as layer 3 with a shifted offset, and they are given
        /// the layer 2 queue in the constructor.
        /// </summary>
        readonly IMaterialis layer3MaterialChipDisabled;
        readonly IMaterialis layer3MaterialChipHighlight;
        /// <summary>
        /// The instantiated model owns every child object the slots wrap, so Dispose releases it
        /// last.
        /// </summary>
        readonly IInstance tree;
        readonly ITrophyStrategy trophyStrategy;

        /// <summary>
        /// Order matters here: names are trimmed before any exact-name match such as "END_CAP", and
        /// before the constructor's FindChild paths run against the renamed children.
        /// </summary>
        static void Prepare(IInstance tree,
                            IMaterialis layer0Material, IMaterialis layer1Material, IMaterialis layer2Material, IMaterialis layer3Material,
                            ITrophyStrategy trophyStrategy)
        {
            {   // Material render queues are important for the object to render correctly.
                // These queues are set on the shared materials, so every renderer later given one
                // of them inherits the queue.
                layer0Material.Material.renderQueue = layer0RenderQueue;
                layer1Material.Material.renderQueue = layer1RenderQueue;
                layer2Material.Material.renderQueue = layer2RenderQueue;
                layer3Material.Material.renderQueue = layer3RenderQueue;
            }

            var content = tree.FindChild("CONTENT");
            var staticItems = tree.FindChild("STATIC_ITEMS");

            {   // Tweak naming of objects to make finding easier.
                // Remove extra labels I added for OCD, since the asset does not contain any labeling.
                content.GameObject.GetComponentsInChildren<Transform>().Where(t => t.name.Contains(" "))
                       .ForEach(t => t.name = Regex.Replace(t.name, @"\s.*", ""));

                {   // The symbols (e.g. "#16") due not exist in the textures, so have them destroyed.
                    // Only the MeshRenderer components are destroyed; their GameObjects stay in
                    // the hierarchy. The array from GetComponentsInChildren is built before
                    // iteration starts, so destroying inside ForEach does not disturb it.
                    content.GameObject.GetComponentsInChildren<MeshRenderer>()
                           .Where(mr => mr.name.StartsWith("TEXT_"))
                           .ForEach(UnityEngine.Object.DestroyImmediate);
                }
            }

            {   // Do some material set up.  Needlessly perform each command here, to be explicitly clear at what is being done.
                // Mapping from layer to object: BACKGROUND gets layer 0, TABLE gets layer 1, BASE_
                // meshes get layer 2, and PIPES, END_CAP and NAME_TAG_CHIP_ meshes get layer 3.
                staticItems.AddMaterial(layer0Material, "BACKGROUND");
                staticItems.AddMaterial(layer1Material, "TABLE");
                content.GameObject.GetComponentsInChildren<MeshRenderer>().Where(mr => mr.name.StartsWith("BASE_")).ForEach(mr => mr.material = layer2Material.Material);
                staticItems.AddMaterial(layer3Material, "PIPES");
                // The exact comparison against "END_CAP" works only because trailing labels were
                // stripped above.
                content.GameObject.GetComponentsInChildren<MeshRenderer>().Where(mr => mr.name == "END_CAP").ForEach(mr => mr.material = layer3Material.Material);
                
                content.GameObject.GetComponentsInChildren<MeshRenderer>().Where(mr => mr.name.StartsWith("NAME_TAG_CHIP_")).ForEach(mr => mr.material = layer3Material.Material);
            }

            // This covers every mesh renderer under the whole tree, including STATIC_ITEMS and the
            // trophy meshes, not only CONTENT.
            tree.GameObject.GetComponentsInChildren<MeshRenderer>()
                .ForEach(mr => mr.gameObject.layer = (int)UnityLayers.Custom1);

            {   // Trophy.
                var trophies = content.FindChild("WINNER/TROPHIES");
                trophyStrategy.Trophies = trophies;
                // GetComponentsInChildren includes the TROPHIES transform itself, so the root is
                // deactivated along with every descendant.
                foreach (var child in trophies.GameObject.GetComponentsInChildren<Transform>())
                    child.gameObject.SetActive(false);

                // The strategy needs Trophies assigned before these calls. After it has enabled,
                // textured and positioned its trophy, the root is switched back on, since the loop
                // above turned it off.
                trophyStrategy.Enable();
                trophyStrategy.AddMaterial();
                trophyStrategy.PositionTrophy();
                trophies.Enable(0f);
            }
        }

        /// <summary>
        /// The view takes ownership of the trophy strategy and disposes it in Dispose.
        /// </summary>
        public KnockoutHorizontalTreeView(ITrophyStrategy trophyStrategy)
        {
            this.trophyStrategy = trophyStrategy;

            tree = Assets.Models.Career.TournamentKnockout.Instantiate(null, null, null, null, "KnockoutTree_OffscreenRender");

            // All six materials sample the same texture. Each Retain here is matched by a
            // ReleaseIfNotNull in Dispose.
            layer0Material = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.TournamentKnockout, "Layer0").Retain();
            layer1Material = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.CareerMode.TournamentKnockout, "Layer1").Retain();
            layer2Material = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.CareerMode.TournamentKnockout, "Layer2").Retain();
            layer3Material = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.TournamentKnockout, "Layer3").Retain();
            layer3MaterialChipDisabled = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.TournamentKnockout, "Layer3ChipDisabled").Retain();
            layer3MaterialChipHighlight = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.TournamentKnockout, "Layer3ChipHighlight").Retain();
            // The offsets are written as pixel counts over 1024. For example, -186/1024 is about
            // -0.182 in V for the disabled chip, and 360/1024 is about 0.352 in U for the
            // highlight chip.
            layer3MaterialChipDisabled.MainTextureOffset = new Vector2(0, -186.0f/1024);
            layer3MaterialChipHighlight.MainTextureOffset = new Vector2(360.0f/1024, 0);
            
            // Both chip variants use queue 9002, the same as layer 2, so they draw before layer 3
            // content at 9003.
            layer3MaterialChipDisabled.Material.renderQueue = layer2RenderQueue;
            layer3MaterialChipHighlight.Material.renderQueue = layer2RenderQueue;

            // Prepare must run before the slots are built, because the name tag paths below rely
            // on its renaming.
            Prepare(tree, layer0Material, layer1Material, layer2Material, layer3Material, trophyStrategy);

            // Every slot receives the same two chip materials, so they are shared and not copied
            // per slot.
            Final = Final.CreateForHorizontal(tree.FindChild("CONTENT/FINAL/NAME_TAG_FINAL"), layer3MaterialChipDisabled, layer3MaterialChipHighlight);
            Semis = new[]
                    {
                        Semi.CreateForHorizontal(tree.FindChild("CONTENT/SEMI/NAME_TAG_SEMI_001"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                        Semi.CreateForHorizontal(tree.FindChild("CONTENT/SEMI/NAME_TAG_SEMI_002"), layer3MaterialChipDisabled, layer3MaterialChipHighlight)
                    };
            Quarters = new[]
                       {
                           Quarter.CreateForHorizontal(tree.FindChild("CONTENT/QUARTER/NAME_TAG_QUARTER_001"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                           Quarter.CreateForHorizontal(tree.FindChild("CONTENT/QUARTER/NAME_TAG_QUARTER_002"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                           Quarter.CreateForHorizontal(tree.FindChild("CONTENT/QUARTER/NAME_TAG_QUARTER_003"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                           Quarter.CreateForHorizontal(tree.FindChild("CONTENT/QUARTER/NAME_TAG_QUARTER_004"), layer3MaterialChipDisabled, layer3MaterialChipHighlight)
                       };
            // The type is qualified as Knockout.Round2 because the property Round2 of type
            // Round2[] shadows the type name inside this class.
            Round2 = new[]
                     {
                         Knockout.Round2.CreateForHorizontal(tree.FindChild("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_001"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round2.CreateForHorizontal(tree.FindChild("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_002"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round2.CreateForHorizontal(tree.FindChild("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_003"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round2.CreateForHorizontal(tree.FindChild("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_004"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round2.CreateForHorizontal(tree.FindChild("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_005"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round2.CreateForHorizontal(tree.FindChild("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_006"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round2.CreateForHorizontal(tree.FindChild("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_007"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round2.CreateForHorizontal(tree.FindChild("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_008"), layer3MaterialChipDisabled, layer3MaterialChipHighlight)
                     };
            // Array index i maps to the name tag numbered i+1, for example index 0 to
            // NAME_TAG_FIRST_ROUND_001. The ProgressTo loops depend on this order matching the
            // view model arrays.
            Round1 = new[]
                     {
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_001"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_002"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_003"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_004"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_005"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_006"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_007"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_008"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_009"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_010"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_011"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_012"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_013"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_014"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_015"), layer3MaterialChipDisabled, layer3MaterialChipHighlight),
                         Knockout.Round1.CreateForHorizontal(tree.FindChild("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_016"), layer3MaterialChipDisabled, layer3MaterialChipHighlight)
                     };
        }

        public Final Final { get; private set; }
        public Quarter[] Quarters { get; private set; }
        public Round1[] Round1 { get; private set; }
        public Round2[] Round2 { get; private set; }
        public Semi[] Semis { get; private set; }

        /// <summary>
        /// The slot arrays are set in the constructor, so after a completed construction the
        /// ForEach calls have arrays to walk.
        /// </summary>
        public void Dispose()
        {
            trophyStrategy.DisposeIfNotNull();

            layer0Material.ReleaseIfNotNull();
            layer1Material.ReleaseIfNotNull();
            layer2Material.ReleaseIfNotNull();
            layer3Material.ReleaseIfNotNull();
            layer3MaterialChipDisabled.ReleaseIfNotNull();
            layer3MaterialChipHighlight.ReleaseIfNotNull();

            Final.DisposeIfNotNull();
            Quarters.ForEach(x => x.DisposeIfNotNull());
            Round1.ForEach(x => x.DisposeIfNotNull());
            Round2.ForEach(x => x.DisposeIfNotNull());
            Semis.ForEach(x => x.DisposeIfNotNull());

            // The tree is released after the slots that wrap its children.
            tree.DisposeIfNotNull();
        }

        public void HidePiping()
        {
            var pipes = tree.FindChild("STATIC_ITEMS/PIPES");
            // Reading Renderer.material in Unity gives this renderer its own material instance. So
            // the shader swap does not touch the shared layer 3 material still used by END_CAP and
            // the chips.
            pipes.GameObject.GetComponent<Renderer>().material.shader = Assets.Shaders.AlphaSelfIllumAlphaCombine;
            // The pipes fade to zero over 0.45 seconds.
            pipes.FadeTo(0, time: 0.45f);
        }

        /// <summary>
        /// Traced chain: this calls ProgressToSemis, which calls ProgressToQuarters, then
        /// ProgressToRound2, then ProgressToRound1. Rounds 1, 2 and the quarters end updated,
        /// showing text and marked defeated. The semis are updated and show text, and only the
        /// final is updated without a text call.
        /// </summary>
        public void ProgressToFinal(KnockoutHorizontalViewModel model)
        {
            ProgressToSemis(model);
            for (var i = 0; i < 4; ++i) Quarters[i].ShowDefeated();
            for (var i = 0; i < 2; ++i) Semis[i].DisplayText();
            Final.Update(model.Final);
        }

        /// <summary>
        /// Needs model.Quarters to hold at least 4 entries, plus the 16 and 8 used by the earlier
        /// stages.
        /// </summary>
        public void ProgressToQuarters(KnockoutHorizontalViewModel model)
        {
            ProgressToRound2(model);

            for (var i = 0; i < 16; ++i) Round1[i].ShowDefeated();
            for (var i = 0; i < 8; ++i) Round2[i].DisplayText();
            for (var i = 0; i < 4; ++i) Quarters[i].Update(model.Quarters[i]);
        }

        /// <summary>
        /// Base of the chain, with no earlier stage to replay. model.Round1 must hold at least 16
        /// entries or indexing throws.
        /// </summary>
        public void ProgressToRound1(KnockoutHorizontalViewModel model)
        {
            for (var i = 0; i < 16; ++i) Round1[i].Update(model.Round1[i]);
        }

        public void ProgressToRound2(KnockoutHorizontalViewModel model)
        {
            ProgressToRound1(model);
            // Text is displayed for the previous round's slots, while the newest round below is
            // only updated.
            for (var i = 0; i < 16; ++i) Round1[i].DisplayText();
            for (var i = 0; i < 8; ++i) Round2[i].Update(model.Round2[i]);
        }

        /// <summary>
        /// Needs model.Semis to hold at least 2 entries.
        /// </summary>
        public void ProgressToSemis(KnockoutHorizontalViewModel model)
        {
            ProgressToQuarters(model);
            for (var i = 0; i < 8; ++i) Round2[i].ShowDefeated();
            for (var i = 0; i < 4; ++i) Quarters[i].DisplayText();
            for (var i = 0; i < 2; ++i) Semis[i].Update(model.Semis[i]);
        }

        /// <summary>
        /// Unlike the ProgressTo methods, each Show method touches only two stages: it marks the
        /// previous round defeated and fades in the current one's text.
        /// </summary>
        public void ShowFinal()
        {
            Semis.ForEach(s => s.ShowDefeated());
            Final.FadeInText();
        }

        public void ShowQuarters()
        {
            Round2.ForEach(r => r.ShowDefeated());
            Quarters.ForEach(q => q.FadeInText());
        }

        /// <summary>
        /// The first round has no earlier round, so nothing is marked defeated here.
        /// </summary>
        public void ShowRound1()
        {
            Round1.ForEach(r => r.FadeInText());
        }

        public void ShowRound2()
        {
            Round1.ForEach(r => r.ShowDefeated());
            Round2.ForEach(r => r.FadeInText());
        }

        public void ShowSemis()
        {
            Quarters.ForEach(q => q.ShowDefeated());
            Semis.ForEach(q => q.FadeInText());
        }
    }
}
