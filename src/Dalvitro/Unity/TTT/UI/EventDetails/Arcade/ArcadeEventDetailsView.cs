/*
 * Shows the arcade event results panel. OnPrepare builds a hidden overlay with a black panel that
 * holds the event picture, the title labels and a leaderboard, plus a separate continue panel.
 * OnDisplay moves the panel off-screen, enables the overlay and slides the panel in, then shows
 * the continue panel and enables input once it lands. Pressing continue slides the panel away,
 * then calls onContinue and disposes the view, which releases the retained materials and the
 * overlay.
 */
using System;
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.LeaderboardsInTab;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.EventDetails.Arcade
{
  public class ArcadeEventDetailsView : View<NullPresenter>, IArcadeEventDetails
  {
    private readonly ArcadeEventDetailsVM vm;
    private readonly Action onContinue;
    private readonly ICommonTranslations translations;
    private ClearPanel continuePanel;
    private IMaterialis eventMaterial;

    private OverlayGroup instance;
    private Panel panel;
    private IMaterialis pauseMaterial;
    private IMaterialis pictureMaterial;
    private IMaterialis material;
    private LeaderboardView leaderboards;

    private static ClearPanel CreateContinuePanel(IInstance parent, Action onClick)
    {
      return ClearPanel.CreateContinue(onClick, (float)(PY)50f, parent: parent);
    }

    private static Panel CreatePanel(IInstance parent)
    {
      var p = parent;

      return Panel.CreateBlack(new Point(x: 0, y: 0), 22, 15, p, name: "Panel");
    }

    private static void CreateText(IInstance parent, string title, string eventTitle)
    {
      // The title text comes from translations, and the event title is anchored top-right at its
      // position.
      Label.Create("Title", title, Styles.TitleSilver, null, (float)(SX)102f, parent, (Point)new SPoint(18, -45), null,
        5f + Label.AddZIndexDebugValue(0.1f),
        padding: 10.045455f,
        width: (float)(SX)750f,
        strokeSize: (float)(SX)4.08f);

      Label.Create("Event Title", eventTitle, null, Fonts.CooperBlackBt,
        (float)(SX)46f,
        parent, (Point)new SPoint(530, 80), null, 5f + Label.AddZIndexDebugValue(0.1f),
        width: (float)(SX)400f,
        textAnchor: TextAnchor2.TopRight, alignment: TextAlignment2.Left,
        tracking: (float)(SX)4.6f);
    }

    public ArcadeEventDetailsView(ArcadeEventDetailsVM vm,
      Action onContinue,
      ICommonTranslations translations)
      : base(new NullPresenter())
    {
      this.vm = vm;
      this.onContinue = onContinue;
      this.translations = translations;
    }

    protected override void OnDisplay(Action oc)
    {
      // Input stays off until the slide finishes, so continue cannot be pressed mid-animation.
      DisableInput();
      instance.X = (float)(PX)84f;
      // Resetting y to minus the screen height makes every display start the slide from
      // off-screen.
      panel.Y = -Lanrimex.Unity.Core.YScreen.height;

      instance.Enable();

      panel.MoveTo(0.1f, iTween.EaseType.easeOutQuad, true, time: 0.5f, y: (float)(PY)60f, onComplete: () =>
      {
        continuePanel.AnimateIn(0, 0.4f);

        EnableInput();

        oc();
      });
    }

    protected override void OnDispose()
    {
      pictureMaterial.ReleaseIfNotNull();
      eventMaterial.ReleaseIfNotNull();
      pauseMaterial.ReleaseIfNotNull();
      material.ReleaseIfNotNull();

      instance.DisposeIfNotNull();
      leaderboards.DisposeIfNotNull();
    }

    protected override void OnPrepare()
    {
      instance = new OverlayGroup(name: nameof(ArcadeEventDetailsView));

      pauseMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.PauseScreenForegroundAtlas).Retain();
      pictureMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.HowToPlayAtlas).Retain();
      material = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.LeagueTableAtlas).Retain();

      panel = CreatePanel(instance);

      // The event picture texture is looked up from vm.EventIndex.
      eventMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, textures.TimesUpEvent(vm.EventIndex)).Retain();

      panel.AddGraphic(eventMaterial.Material, null, (Point)new SPoint(8, 12), zOrder: 2, name: "Picture");

      CreateText(panel, translations.Arcade.Text, vm.EventTitle);
      // The continue panel is a child of instance rather than panel, so it animates on its own
      // instead of moving with the panel slide.
      continuePanel = CreateContinuePanel(instance, AnimateOut);

      CreateLeaderboards();

      // Kept disabled until OnDisplay so nothing shows before it is positioned.
      instance.Disable();
    }

    private void AnimateOut()
    {
      panel.MoveTo(time: 0.5f, y: Lanrimex.Unity.Core.YScreen.height, onComplete: () =>
      {
        // onContinue runs before Dispose, while this view's objects still exist; the continue
        // panel animates out alongside the slide.
        onContinue();
        Dispose();
      });

      continuePanel.AnimateOut(0f, 0.4f);
    }

    private void CreateLeaderboards()
    {
      // The player's row is not highlighted, and the leaderboard is drawn with the league table
      // material that this view retains and releases in OnDispose.
      var leaderboardVm = new LeaderboardsVM(vm.EventTitle, vm.Player, vm.Friends, vm.GlobalPlayers, showHighligherForPlayer : false);

      leaderboards = new LeaderboardView(leaderboardVm, panel, material);
    }
  }
}
