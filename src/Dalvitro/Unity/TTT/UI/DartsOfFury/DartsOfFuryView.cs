/*
 * Builds and animates the cross-promotion dialog. OnPrepare creates the overlay, a retained atlas
 * material and a black panel placed off-screen. OnDisplay fades in a modal and slides the panel
 * in, and AnimateOut reverses this. Button clicks are forwarded to the presenter, which calls
 * AnimateOut when closing, and OnDispose frees the overlay, modal token and material.
 */
using System;
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Atlases;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.UI.DartsOfFury
{
  public class DartsOfFuryView : View<DartsOfFuryPresenter>, IDartsOfFury, IDartsOfFuryPresentable
  {
    private Graphic button;
    private Fade.IModalToken modalToken;
    private OverlayGroup instance;
    private Graphic logo;
    private IMaterialis material;
    private Panel panel;

    public DartsOfFuryView(DartsOfFuryPresenter presenter) : base(presenter)
    {
      // Links the presenter back to this view so RequestClose can reach View; the back button also
      // closes the dialog.
      presenter.View = this;
      
      RegisterBackButtonAction(presenter.RequestClose);
    }

    public void AnimateOut(Action oc)
    {
      // When the dialog is already hidden, the callback runs at once so the presenter's close
      // chain still finishes.
      if (!visible) {
        oc();
        return;
      }

      visible = false;
      // Deregistered here so a further back press cannot start a second close.
      DeregisterBackButtonAction();
      
      modalToken.FadeOutAndDispose(0, 0.4f);

      Effects.OptionsOverlayClose().Play();

      panel.MoveTo(time: 0.4f, y: YScreen.height + (float)(SY)60f, onComplete: oc);
    }

    protected override void OnDisplay(Action oc)
    {
      modalToken = Fade.GoModal(0, 0.4f, 0.85f);

      panel.MoveTo(time: 0.4f, easeType : iTween.EaseType.easeOutQuad, y: (float)(PY)90f, onComplete: () =>
      {
        logo.FadeTo(1f, null, iTween.EaseType.linear, null, true, time: 0.5f);
        // Input comes on only after the panel has arrived, and the logo, which starts at alpha 0,
        // fades in at that point.
        EnableInput();
        oc();
      });

      var closePoint = new Point(panel.Size.Width - (float)(SX)50f, -(float)(SY)21f);
      panel.AddCloseButton(panel.Material, CloseClicked, position: closePoint);

      Effects.OptionsOverlayOpen().Play();
    }

    protected override void OnDispose()
    {
      instance.DisposeIfNotNull();
      modalToken.DisposeIfNotNull();
      material.ReleaseIfNotNull();
    }

    protected override void OnPrepare()
    {
      material = new Materialis(
        shaders.AlphaSelfIllumAlphaCombine,
        textures.Atlases.DartsOfFuryAtlas
      ).Retain();
      
      instance = new OverlayGroup(name: "DartsOfFury", zOrder: 21);
      
      panel = instance.AddBlackPanel(22, 13, new Point((float)(PX)86f, -Lanrimex.Unity.Core.YScreen.height));
      
      panel.AddGraphic(material.Material, DartsOfFuryAtlas.Dialogue_20_dofpromo, (Point)new SPoint(8, 12), zOrder: 2, name: "Image");
      
      button = panel.AddGraphic(material.Material, DartsOfFuryAtlas.Get_it_now_dof, (Point)new SPoint(102, 324), zOrder: 3, name: "Button");
      button.MakeClickable(OnButtonClicked);
      
      logo = panel.AddGraphic(material.Material, DartsOfFuryAtlas.Promo_lanrimex, (Point)new SPoint(298, 424), zOrder: 2, alpha: 0, name: "LanrimexLogo");
    }

    private void CloseClicked()
    {
      // Input is turned off before closing so no other clicks land during the out animation.
      Context.Input.Disable();

      presenter.RequestClose();
    }

    private void OnButtonClicked()
    {
      // Shows the pressed sprite for 0.2 seconds as feedback, while the game request goes out at
      // once on every click.
      button.Sprite = DartsOfFuryAtlas.Get_it_now_dof_selected;
      Chains.Wait.For(0.2f).Then(() => button.Sprite = DartsOfFuryAtlas.Get_it_now_dof);
      presenter.RequestGame();
    }
  }
}
