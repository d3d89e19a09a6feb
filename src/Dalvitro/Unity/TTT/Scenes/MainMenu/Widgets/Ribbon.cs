/*
 * Builds a clickable ribbon that slides in from the left or right screen edge. It holds a coloured
 * fill, an outline, a text label and an icon, all children of one instance. The constructor parks
 * the ribbon off-screen on its edge, Display tweens it in to xOffset from the usable edge, and
 * Hide tweens it back out, optionally calling a callback. Clicking the outline, label or icon
 * disables context input and then calls the handler. Four static factories fix the name, text,
 * offset, icon, colour and edge for each ribbon kind.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using Label = Dalvitro.Unity.TTT.UI.Widgets.Label;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Instance = Dalvitro.Unity.Widgets.Instance;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets {
  public sealed class Ribbon : Instance, IRibbon {
    private readonly Action onClick;
    private readonly ScreenEdge screenEdge;
    private readonly SX xOffset;
    /// <summary>
    /// padding is the label's left inset and, when mirrored, the gap added past the label;
    /// spaceBetweenIconAndText separates label and icon.
    /// </summary>
    private readonly SX padding = 30;
    private readonly SX spaceBetweenIconAndText = 12;

    private Ribbon(
        string name,
        Action onClick,
        string text,
        SX xOffset,
        ITexturino texturino,
        Size texturinoSize,
        Color color,
        IInstance parent,
        SY posY,
        int iconYOffset,
        Layer layer,
        float zOrder,
        ScreenEdge screenEdge) {
      this.onClick = onClick;
      this.xOffset = xOffset;
      this.screenEdge = screenEdge;
      GameObject = new GameObject(name);
      Parent = parent;
      Layer = layer;

      // Starts 20 units past the right screen width, or one icon width left of zero for a left
      // ribbon, so Display can slide it in; any other edge value sets no position.
      switch (screenEdge) {
        case ScreenEdge.Right:
          LocalPosition = new Vector3(YScreen.width + (SX)20, posY, zOrder);
          break;
        case ScreenEdge.Left:
          LocalPosition = new Vector3((SX)(texturinoSize.Width * -1f), posY, zOrder);
          break;
      }

      CreateEdgeRibbonGraphic(text, texturino, texturinoSize, color, iconYOffset, screenEdge);
    }

    private void CreateEdgeRibbonGraphic(
        string text,
        ITexturino texturino,
        Size texturinoSize,
        Color color,
        int iconYOffset,
        ScreenEdge edge) {
      var graphicFill = CreateFillGraphic(color);
      var graphicOutline = CreateOutlineGraphic();
      // Only the outline, label and icon get click handlers; the fill has none.
      graphicOutline.MakeClickable(OnClick);

      var title = CreateLabelGraphic(text);
      title.MakeClickable(OnClick);

      // The icon is placed from the label's position and width, so the label must be created
      // first.
      var icon = CreateIconGraphic(texturino, texturinoSize, iconYOffset, title);
      icon.MakeClickable(OnClick);

      // Left-edge ribbons mirror the fill and outline with a negative X scale and move label and
      // icon to negative X; a 100-wide label gives titleOffset -(100+30) = -130, and a 56-wide
      // icon then sits at -130-56-12 = -198.
      if (edge != ScreenEdge.Left) { return; }
      graphicFill.SetLocalScaleX(graphicFill.Size.Width * -1);
      graphicOutline.SetLocalScaleX(graphicOutline.Size.Width * -1);
      var titleOffset = (title.Size.Width + padding) * -1;
      var iconOffset = titleOffset - icon.Size.Width - spaceBetweenIconAndText;
      title.LocalX = titleOffset;
      icon.LocalX = iconOffset;
    }

    private Graphic CreateFillGraphic(Color color) {
      // The fill is the only tinted part; the outline and icon use the alpha-combine shader with
      // no colour set.
      var material = new Materialis(
          Assets.Shaders.AlphaSelfIllumColourOverride,
          Assets.Textures.Ribbon.Fill).Retain();
      material.SetColor("_Color", color);
      return Graphic.Create(
          material.Material,
          new SSize(240, 56),
          name: "Fill",
          pivot: GuiPivotPoints.TopLeft,
          zOrder: 1,
          parent: this);
    }

    private Graphic CreateOutlineGraphic() {
      var material =
          new Materialis(
                  Assets.Shaders.AlphaSelfIllumAlphaCombine,
                  Assets.Textures.Ribbon.Outline).Retain()
                                                 .Material;
      return Graphic.Create(
          material,
          new SSize(240, 56),
          name: "Outline",
          pivot: GuiPivotPoints.TopLeft,
          zOrder: 2,
          parent: this);
    }

    private Label CreateLabelGraphic(string text) {
      return Label.Create(
          "Title",
          text,
          Styles.TitleBlue,
          null,
          (SX)33,
          this,
          position: new Point(padding, -28),
          width: (SX)520,
          textAnchor: TextAnchor2.RenderedMiddleLeft,
          alignment: TextAlignment2.Left,
          overflowX: TextOverflowX.ScaledThenHidden,
          zindex: 3,
          padding: 2);
    }

    private Graphic CreateIconGraphic(
        ITexturino texturino,
        Size texturinoSize,
        int iconYOffset,
        IOverlay label) {
      // The icon's left edge is the label's X plus its width plus 12, floored; a label at 30 that
      // is 100 wide puts the icon at 142.
      var leftPosition = label.LocalX + label.Size.Width + spaceBetweenIconAndText;
      var localPosition = new Point(Mathf.FloorToInt(leftPosition), -iconYOffset);
      return Graphic.Create(
          new Materialis(
                  Assets.Shaders.AlphaSelfIllumAlphaCombine,
                  texturino).Retain()
                            .Material,
          texturinoSize,
          position: localPosition,
          name: "Icon",
          pivot: GuiPivotPoints.TopLeft,
          zOrder: 3,
          parent: this);
    }

    public void Display() {
      // Right ribbons stop xOffset inside the usable right edge and left ribbons xOffset inside
      // the usable left edge; the boost ribbon ends 174 units in from the right.
      var moveTo = screenEdge == ScreenEdge.Right ?
          YScreen.Usable.Right - (float)xOffset :
          YScreen.Usable.Left + (float)xOffset;
      this.MoveTo(
          easeType: iTween.EaseType.easeOutQuad,
          time: 0.7f,
          x: moveTo);
    }

    public void Hide(Action oc = null) {
      // Right ribbons return to their starting spot past the screen width, but left ribbons go to
      // -xOffset rather than their starting negative icon width.
      var moveTo = screenEdge == ScreenEdge.Right ?
          YScreen.width + (SX)20 :
          -xOffset;
      this.MoveTo(
          easeType: iTween.EaseType.linear,
          time: 0.4f,
          x: moveTo,
          onComplete: oc);
    }

    public static IRibbon CreateForBoost(
        Action onClick,
        SY? posY = null,
        Layer layer = null,
        IInstance parent = null,
        float zOrder = 0) {
      // Arguments in order: name, label text, xOffset, icon, icon size, fill colour, parent, Y (0
      // when posY is null), icon Y offset, layer (OrthoGui when null), z order and edge.
      return new Ribbon(
          "BoostRibbon",
          onClick,
          "get",
          174,
          Assets.Textures.Icons.Boost,
          new SSize(73, 104),
          "a6064f".FromHex(),
          parent,
          posY ?? 0,
          6,
          layer ?? UnityLayers.OrthoGui,
          zOrder,
          ScreenEdge.Right);
    }

    public static IRibbon CreateForDof(
        Action onClick,
        SY? posY = null,
        Layer layer = null,
        IInstance parent = null,
        float zOrder = 0) {
      return new Ribbon(
          "DofRibbon",
          onClick,
          "more",
          180,
          Assets.Textures.Icons.Dof,
          new SSize(60, 60),
          "f83805".FromHex(),
          parent,
          posY ?? 0,
          7,
          layer ?? UnityLayers.OrthoGui,
          zOrder,
          ScreenEdge.Right);
    }

    public static IRibbon CreateForHelp(
        Action onClick,
        SY? posY = null,
        Layer layer = null,
        IInstance parent = null,
        float zOrder = 0) {
      return new Ribbon(
          "HelpRibbon",
          onClick,
          "help",
          166,
          Assets.Textures.Icons.Help,
          new SSize(56, 56),
          "3a00c1".FromHex(),
          parent,
          posY ?? 0,
          4,
          layer ?? UnityLayers.OrthoGui,
          zOrder,
          ScreenEdge.Left);
    }

    public static IRibbon CreateForInvite(
        Action onClick,
        SY? posY = null,
        Layer layer = null,
        IInstance parent = null,
        float zOrder = 0) {
      return new Ribbon(
          "InviteRibbon",
          onClick,
          "invite",
          192,
          Assets.Textures.Icons.Invite,
          new SSize(63, 54),
          "91003b".FromHex(),
          parent,
          posY ?? 0,
          1,
          layer ?? UnityLayers.OrthoGui,
          zOrder,
          ScreenEdge.Left);
    }

    private void OnClick() {
      // Context input is disabled before the handler runs; the handler may be null.
      Context.Input.Disable();
      onClick.InvokeIfNotNull();
    }
  }
}
