/*
 * Instantiates the tournament specials model, restyles it into three render-queue layers, and
 * wraps its name tags as bracket pairs: one final, two semis, four quarters and eight groups. The
 * constructor runs Prepare before any FindChild, so the lookups see the cleaned names. Each
 * ProgressTo method first replays the earlier stage and then adds its own, so any one of them
 * brings a fresh view up to that stage in one call. The Show methods reveal the next stage by
 * fading in its text. Dispose releases the five retained materials and everything the constructor
 * built.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Assets.Models.Career;
using static Dalvitro.Unity.TTT.Assets.Textures;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Knockout.Vertical
{
  public class KnockoutVerticalTreeView : System.IDisposable
  {
    /// <summary>
    /// Unity draws lower render queues first. Layer 0 (background and table) therefore draws first,
    /// then the semi-transparent bases at 9001, then the pipes and chips at 9002 on top.
    /// </summary>
    private static readonly int layer0RenderQueue = 9000;

    private static readonly int layer1RenderQueue = 9001;

    private static readonly int layer2RenderQueue = 9002;

    private readonly IMaterialis layer0Material;

    private readonly IMaterialis layer1Material;

    private readonly IMaterialis layer2Material;

    /// <summary>
    /// The chip materials use the layer 2 shader and queue but have their own texture offsets. One
    /// is passed as the disabled material and one as the highlight material to every pair.
    /// </summary>
    private readonly IMaterialis layer2MaterialChipDisabled;

    private readonly IMaterialis layer2MaterialChipHighlight;

    private readonly IInstance tree;

    private readonly ITrophyStrategy trophyStrategy;

    /// <summary>
    /// Mutates the instantiated tree in place. The steps must stay in this order: the renaming
    /// comes before the BASE_, NAME_TAG_CHIP_ and TEXT_ filters, so renamed copies are matched too.
    /// </summary>
    private static void Prepare(IInstance tree, IMaterialis layer0Material, IMaterialis layer1Material, IMaterialis layer2Material, ITrophyStrategy trophyStrategy)
    {
      layer0Material.Material.renderQueue = layer0RenderQueue;
      layer1Material.Material.renderQueue = layer1RenderQueue;
      layer2Material.Material.renderQueue = layer2RenderQueue;

      var content = tree.FindChild("CONTENT");
      // Below, every name under CONTENT that contains whitespace is cut at its first whitespace
      // character. For example, 'NAME_TAG_SEMI_001 (2)' becomes 'NAME_TAG_SEMI_001', so the prefix
      // filters and the constructor's path lookups match it.
      var staticItems = tree.FindChild("STATIC_ITEMS");

      // rename objects
      content.GameObject.GetComponentsInChildren<Transform>()
             .Where(t => t.name.Contains(" "))
             .ForEach(t => t.name = Regex.Replace(t.name, @"\s.*", ""));

      // Destroys only the MeshRenderer component of TEXT_ objects, not the objects themselves.
      // GetComponentsInChildren returns an array, so destroying components inside the loop does
      // not disturb the iteration.
      content.GameObject.GetComponentsInChildren<MeshRenderer>()
             .Where(mr => mr.name.StartsWith("TEXT_"))
             .ForEach(Object.DestroyImmediate);

      staticItems.AddMaterial(layer0Material, "BACKGROUND");
      staticItems.AddMaterial(layer0Material, "TABLE");

      // Every BASE_ renderer under CONTENT, including each pair's BASE_LIT, BASE_UNLIT and
      // BASE_YELLOW, shares this single layer 1 material.
      staticItems.AddMaterial(layer1Material, "BASES_SEMI_TRANSPARENT");
      content.GameObject.GetComponentsInChildren<MeshRenderer>()
             .Where(mr => mr.name.StartsWith("BASE_"))
             .ForEach(mr => mr.material = layer1Material.Material);

      // NAME_TAG_CHIP_ renderers get layer 2 here. The chip materials later passed to the pairs
      // are separate objects at the same queue.
      staticItems.AddMaterial(layer2Material, "PIPES");
      content.GameObject.GetComponentsInChildren<MeshRenderer>()
             .Where(mr => mr.name.StartsWith("NAME_TAG_CHIP_"))
             .ForEach(mr => mr.material = layer2Material.Material);

      // put the renderers on the right layer
      tree.GameObject.GetComponentsInChildren<MeshRenderer>()
          .ForEach(mr => mr.gameObject.layer = (int)UnityLayers.Custom1);

      // The layer pass above covers the whole tree, not only CONTENT. The trophy step deactivates
      // every transform under WINNER, including WINNER itself, lets the strategy switch on what it
      // uses, and then re-enables WINNER and its SPECIAL child.
      var trophyInstance = content.FindChild("WINNER");

      // The instance is handed to the strategy before its Enable and AddMaterial calls below.
      trophyStrategy.Trophies = trophyInstance;

      foreach (var t in trophyInstance.GameObject.GetComponentsInChildren<Transform>())
      {
        t.gameObject.SetActive(false);
      }

      trophyStrategy.Enable();
      trophyStrategy.AddMaterial();

      // Re-enabled after the strategy runs, because the blanket deactivation above also hid the
      // trophy root.
      trophyInstance.Enable();
      trophyInstance.FindChild("SPECIAL").Enable();
    }

    /// <summary>
    /// Material creation, the render queues and Prepare all precede the pair lookups. Each Retain
    /// here is matched by a ReleaseIfNotNull in Dispose.
    /// </summary>
    public KnockoutVerticalTreeView(ITrophyStrategy trophyStrategy)
    {
      this.trophyStrategy = trophyStrategy;
      this.tree = TournamentSpecials.Instantiate(name: "Specials_OffscreenRender");

      this.layer0Material = new Materialis(Shaders.SelfIllum, CareerMode.TournamentGroupBased).Retain();
      this.layer1Material = new Materialis(Shaders.AlphaSelfIllum, CareerMode.TournamentGroupBased).Retain();
      this.layer2Material = new Materialis(Shaders.SelfIllum, CareerMode.TournamentGroupBased).Retain();

      this.layer2MaterialChipDisabled = new Materialis(Shaders.SelfIllum, CareerMode.TournamentGroupBased).Retain();
      this.layer2MaterialChipHighlight = new Materialis(Shaders.SelfIllum, CareerMode.TournamentGroupBased).Retain();

      // Both chip materials shift their texture by these fixed offsets. They take queue 9002 so
      // the chips draw alongside the other layer 2 items.
      this.layer2MaterialChipDisabled.MainTextureOffset = new Vector2(0f, -0.1816f);
      this.layer2MaterialChipHighlight.MainTextureOffset = new Vector2(0.3516f, 0f);
      this.layer2MaterialChipDisabled.Material.renderQueue = layer2RenderQueue;
      this.layer2MaterialChipHighlight.Material.renderQueue = layer2RenderQueue;

      Prepare(this.tree, this.layer0Material, this.layer1Material, this.layer2Material, trophyStrategy);

      // Created with the vertical Final factory but exposed as a Pair, so callers see only the
      // Pair members.
      this.Final = Knockout.Final.CreateForVertical(
        this.tree.FindChild("CONTENT/FINAL/NAME_TAG_FINAL"),
        this.layer2MaterialChipDisabled,
        this.layer2MaterialChipHighlight);

      // The tag paths are fixed: two semis, four quarters and eight groups, numbered from 001. The
      // Progress methods index these arrays with the same counts.
      this.Semis = new[]
                   {
                     Semi.CreateForVertical(
                       this.tree.FindChild("CONTENT/SEMI/NAME_TAG_SEMI_001"),
                       this.layer2MaterialChipDisabled,
                       this.layer2MaterialChipHighlight),
                     Semi.CreateForVertical(
                       this.tree.FindChild("CONTENT/SEMI/NAME_TAG_SEMI_002"),
                       this.layer2MaterialChipDisabled,
                       this.layer2MaterialChipHighlight)
                   };

      this.Quarters = new[]
                      {
                        Quarter.CreateForVertical(
                          this.tree.FindChild("CONTENT/QUARTERS/NAME_TAG_QUARTERS_001"),
                          this.layer2MaterialChipDisabled,
                          this.layer2MaterialChipHighlight),
                        Quarter.CreateForVertical(
                          this.tree.FindChild("CONTENT/QUARTERS/NAME_TAG_QUARTERS_002"),
                          this.layer2MaterialChipDisabled,
                          this.layer2MaterialChipHighlight),
                        Quarter.CreateForVertical(
                          this.tree.FindChild("CONTENT/QUARTERS/NAME_TAG_QUARTERS_003"),
                          this.layer2MaterialChipDisabled,
                          this.layer2MaterialChipHighlight),
                        Quarter.CreateForVertical(
                          this.tree.FindChild("CONTENT/QUARTERS/NAME_TAG_QUARTERS_004"),
                          this.layer2MaterialChipDisabled,
                          this.layer2MaterialChipHighlight)
                      };

      // Groups use the same two chip materials as every other pair.
      this.Groups = new[]
                    {
                      Group.CreateForVertical(
                        this.tree.FindChild("CONTENT/GROUPS/NAME_TAG_GROUPS_001"),
                        this.layer2MaterialChipDisabled,
                        this.layer2MaterialChipHighlight),
                      Group.CreateForVertical(
                        this.tree.FindChild("CONTENT/GROUPS/NAME_TAG_GROUPS_002"),
                        this.layer2MaterialChipDisabled,
                        this.layer2MaterialChipHighlight),
                      Group.CreateForVertical(
                        this.tree.FindChild("CONTENT/GROUPS/NAME_TAG_GROUPS_003"),
                        this.layer2MaterialChipDisabled,
                        this.layer2MaterialChipHighlight),
                      Group.CreateForVertical(
                        this.tree.FindChild("CONTENT/GROUPS/NAME_TAG_GROUPS_004"),
                        this.layer2MaterialChipDisabled,
                        this.layer2MaterialChipHighlight),
                      Group.CreateForVertical(
                        this.tree.FindChild("CONTENT/GROUPS/NAME_TAG_GROUPS_005"),
                        this.layer2MaterialChipDisabled,
                        this.layer2MaterialChipHighlight),
                      Group.CreateForVertical(
                        this.tree.FindChild("CONTENT/GROUPS/NAME_TAG_GROUPS_006"),
                        this.layer2MaterialChipDisabled,
                        this.layer2MaterialChipHighlight),
                      Group.CreateForVertical(
                        this.tree.FindChild("CONTENT/GROUPS/NAME_TAG_GROUPS_007"),
                        this.layer2MaterialChipDisabled,
                        this.layer2MaterialChipHighlight),
                      Group.CreateForVertical(
                        this.tree.FindChild("CONTENT/GROUPS/NAME_TAG_GROUPS_008"),
                        this.layer2MaterialChipDisabled,
                        this.layer2MaterialChipHighlight)
                    };
    }

    public Pair Final
    {
      get;
      private set;
    }

    public Group[] Groups
    {
      get;
      private set;
    }

    public Quarter[] Quarters
    {
      get;
      private set;
    }

    public Semi[] Semis
    {
      get;
      private set;
    }

    /// <summary>
    /// Releases the materials first, then disposes the pairs, the trophy strategy and, last, the
    /// tree they all belong to.
    /// </summary>
    public void Dispose()
    {
      this.layer0Material.ReleaseIfNotNull();
      this.layer1Material.ReleaseIfNotNull();
      this.layer2Material.ReleaseIfNotNull();
      this.layer2MaterialChipDisabled.ReleaseIfNotNull();
      this.layer2MaterialChipHighlight.ReleaseIfNotNull();

      this.Final.DisposeIfNotNull();
      this.Groups.ForEach(x => x.DisposeIfNotNull());
      this.Quarters.ForEach(x => x.DisposeIfNotNull());
      this.Semis.ForEach(x => x.DisposeIfNotNull());
      this.trophyStrategy.DisposeIfNotNull();

      this.tree.DisposeIfNotNull();
    }

    /// <summary>
    /// Runs the whole chain through ProgressToSemis first. It then marks the quarter results,
    /// displays the semi text without a fade, and loads the final pair, leaving the final's text
    /// for ShowFinal to fade in.
    /// </summary>
    public void ProgressToFinal(KnockoutVerticalViewModel model)
    {
      this.ProgressToSemis(model);

      // The loop variable is named round, but it indexes the four quarter pairs.
      for (var round = 0; round < 4; round++)
      {
        this.Quarters[round].ShowDefeated();
      }

      for (var index = 0; index < 2; index++)
      {
        this.Semis[index].DisplayText();
      }

      this.Final.Update(model.Final);
    }

    /// <summary>
    /// Only prepares the eight groups, so model.Groups needs at least eight entries.
    /// </summary>
    public void ProgressToGroupStage(KnockoutVerticalViewModel model)
    {
      for (var index = 0; index < 8; index++)
      {
        this.Groups[index].Prepare(model.Groups[index]);
      }
    }

    /// <summary>
    /// After preparing the groups, it displays their text at once and loads the four quarter pairs,
    /// whose text waits for ShowQuarters.
    /// </summary>
    public void ProgressToQuarters(KnockoutVerticalViewModel model)
    {
      this.ProgressToGroupStage(model);

      for (var index = 0; index < 8; index++)
      {
        this.Groups[index].DisplayText();
      }

      for (var idex = 0; idex < 4; idex++)
      {
        this.Quarters[idex].Update(model.Quarters[idex]);
      }
    }

    /// <summary>
    /// Traced for the semis stage: ProgressToQuarters prepares the groups, displays group text and
    /// loads the quarters. This method then marks group results, displays quarter text and loads
    /// the two semi pairs.
    /// </summary>
    public void ProgressToSemis(KnockoutVerticalViewModel model)
    {
      this.ProgressToQuarters(model);

      for (var idex = 0; idex < 8; idex++)
      {
        this.Groups[idex].ShowDefeated();
      }

      for (var idex = 0; idex < 4; idex++)
      {
        this.Quarters[idex].DisplayText();
      }

      for (var index = 0; index < 2; index++)
      {
        this.Semis[index].Update(model.Semis[index]);
      }
    }

    /// <summary>
    /// Loads no data and pairs with ProgressToQuarters. It marks the group results and fades in the
    /// quarter text that ProgressToQuarters loaded, instead of the instant DisplayText used by
    /// ProgressToSemis.
    /// </summary>
    public void ShowQuarters()
    {
      this.Groups.ForEach(g => g.ShowDefeated());
      this.Quarters.ForEach(q => q.FadeInText());
    }

    /// <summary>
    /// Quarter.ShowDefeated reads the lower-player flag set when ProgressToQuarters called Update,
    /// so that call must come first.
    /// </summary>
    public void ShowSemis()
    {
      this.Quarters.ForEach(q => q.ShowDefeated());
      this.Semis.ForEach(q => q.FadeInText());
    }

    /// <summary>
    /// Final is a single pair and is faded directly. Its chips have names only after
    /// ProgressToFinal has called Final.Update.
    /// </summary>
    public void ShowFinal()
    {
      this.Semis.ForEach(s => s.ShowDefeated());
      this.Final.FadeInText();
    }
  }
}
