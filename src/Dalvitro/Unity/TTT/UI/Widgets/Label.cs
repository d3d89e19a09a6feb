/*
 * Wraps a Model.TextLabel in an Instance that also serves as an IOverlay. Create forwards its
 * optional settings to TextLabel.Create, then builds the wrapper around the same GameObject and
 * applies parent, local position, depth and scaling in that order. Every other member reads or
 * writes the wrapped label through the private label field. Static helpers map Unity and GUI pivot
 * and alignment enums onto the label's own enums and offset optional points.
 */
using System;
using System.Xml.Serialization;

using Dalvitro.Unity.Design;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

using UnityEngine;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.UI.Widgets {
  /// <summary>
  /// Wraps a TextLabel; almost every property passes straight through to it.
  /// </summary>
  public class Label : Instance, IOverlay {
    /// <summary>
    /// Read-only, so callers can see the label's resulting size but cannot set it here; the minimum
    /// comes from MinSize.
    /// </summary>
    [PublicAPI]
    public float ActualSize { get { return label.ActualSize; } }
    [PublicAPI]
    public TextAlignment2 Alignment {
      get { return label.Alignment; }
      set { label.Alignment = value; }
    }
    [PublicAPI]
    public Color BackgroundColor {
      get { return label.BackgroundColor; }
      set { label.BackgroundColor = value; }
    }

    [PublicAPI]
    public Vector3 CaretMax {
      get { return label.CaretMax; }
    }

    [PublicAPI]
    public Vector3 CaretMin {
      get { return label.CaretMin; }
    }

    [PublicAPI]
    public Color Color {
      get { return label.Color; }
      set { label.Color = value; }
    }
    [PublicAPI]
    public Color ColorAdditive {
      get { return label.ColorAdditive; }
      set { label.ColorAdditive = value; }
    }
    [PublicAPI]
    public Texture2D FillTexture {
      get { return label.FillTexture; }
      set { label.FillTexture = value; }
    }

    [PublicAPI]
    public IFont Font {
      get { return label.Font; }
      set { label.Font = value; }
    }

    [PublicAPI]
    public float FontSize {
      get { return label.FontSize; }
      set { label.FontSize = value; }
    }

    [PublicAPI]
    public bool IgnoreScaling {
      get { return label.IgnoreScaling; }
      set { label.IgnoreScaling = value; }
    }
    [PublicAPI]
    public float Leading {
      get { return label.Leading; }
      set { label.Leading = value; }
    }
    [PublicAPI]
    public float MinSize {
      get { return label.MinSize; }
      set { label.MinSize = value; }
    }
    [PublicAPI]
    public TextOverflowX OverflowX {
      get { return label.OverflowX; }
      set { label.OverflowX = value; }
    }
    [PublicAPI]
    public float Padding {
      get { return label.Padding; }
      set { label.Padding = value; }
    }
    [PublicAPI]
    public float ParagraphSpacing {
      get { return label.ParagraphSpacing; }
      set { label.ParagraphSpacing = value; }
    }

    [PublicAPI]
    public Shader ShaderOverride {
      get { return label.ShaderOverride; }
      set { label.ShaderOverride = value; }
    }

    /// <summary>
    /// A new Size is built from the label's x and y on every read, so changing the returned value
    /// does not resize the label.
    /// </summary>
    [PublicAPI]
    public Size Size { get { return new Size(label.Size.x, label.Size.y); } }
    /// <summary>
    /// The explicit IOverlay implementation returns the same value, so callers holding the wrapper
    /// as an IOverlay get the same result as those using the public property.
    /// </summary>
    Size IOverlay.Size { get { return new Size(label.Size.x, label.Size.y); } }

    [PublicAPI]
    public float ZOrder {
      // Depth is kept in the local z position, not in the label.
      get { return LocalPosition.z; }
      set { this.SetLocalPositionZ(value); }
    }

    [PublicAPI]
    public float Skew {
      get { return label.Skew; }
      set { label.Skew = value; }
    }

    [PublicAPI]
    public float StrokeSize {
      get { return label.StrokeSize; }
      set { label.StrokeSize = value; }
    }

    [PublicAPI]
    public string Text {
      get { return label.Text; }
      set { label.Text = value; }
    }

    [PublicAPI]
    public TextAnchor2 TextAnchor {
      get { return label.TextAnchor; }
      set { label.TextAnchor = value; }
    }

    [PublicAPI]
    public float Tracking {
      get { return label.Tracking; }
      set { label.Tracking = value; }
    }

    [PublicAPI]
    public float? Width {
      get { return label.Width; }
      set { label.Width = value; }
    }

    /// <summary>
    /// Nulls keep the style or TextLabel defaults; only ignoreScaling always sets a value.
    /// </summary>
    [PublicAPI]
    public static Label Create(
      string name,
      string text,
      Style style = null,
      IFont font = null,
      float? fontSize = null,
      IInstance parent = null,
      Point? position = null,
      float? rotation = null,
      float? zindex = null,
      float? alpha = null,
      Color? color = null,
      Color? backgroundColor = null,
      float? width = null,
      Texture2D fillTexture = null,
      TextAnchor2? textAnchor = null,
      TextAlignment2? alignment = null,
      TextOverflowX? overflowX = null,
      float? padding = null,
      float? minSize = null,
      float? skew = null,
      float? strokeSize = null,
      Color? strokeColor = null,
      float? tracking = null,
      float? leading = null,
      float? paragraphSpacing = null,
      Shader shaderOverride = null,
      Layer layer = null,
      bool ignoreScaling = false
      ) {

      // Position is turned from a Point into a Vector2 only when one is given; a null stays null
      // so the label's own default applies.
      Model.TextLabel label = Model.TextLabel.Create(
        name,
        text,
        style,
        font,
        fontSize,
        position != null ? new Vector2(position.Value.x, position.Value.y) : (Vector2?)null,
        rotation,
        zindex,
        alpha,
        color,
        backgroundColor,
        width,
        fillTexture,
        textAnchor,
        alignment,
        overflowX,
        padding,
        minSize,
        skew,
        strokeSize,
        strokeColor,
        tracking,
        leading,
        paragraphSpacing,
        shaderOverride,
        layer
        );
      // The wrapper shares the label's GameObject, so disposing it also tears down the text.
      Label l = new Label { GameObject = label.gameObject, label = label, Parent = parent };
      // With no position given, the label sits at its parent's origin.
      l.LocalPosition = position ?? Vector3.zero;
      // ZOrder is set after LocalPosition so that the position's own z is overwritten; with no
      // zindex it is 0.
      l.ZOrder = zindex ?? 0;
      // Applied last through the property, so a false argument is written explicitly rather than
      // left to the label's default.
      l.IgnoreScaling = ignoreScaling;
      return l;
    }
    /// <summary>
    /// Private, so a Label can only come from Create, which fills in the GameObject and the wrapped
    /// label that every property depends on.
    /// </summary>
    private Label() {
    }

    public static float AddZIndexDebugValue(float z = 0f) {
      return z;
    }
    /// <summary>
    /// Any value not matched below falls back to TopLeft.
    /// </summary>
    public static TextAnchor2 Convert(TextAnchor pivot) {
      // Unity's Upper and Lower names become Top and Bottom; for example,
      // UnityEngine.TextAnchor.LowerRight returns TextAnchor2.BottomRight.
      switch(pivot) {
        case UnityEngine.TextAnchor.LowerCenter:
          return TextAnchor2.BottomCenter;
        case UnityEngine.TextAnchor.LowerLeft:
          return TextAnchor2.BottomLeft;
        case UnityEngine.TextAnchor.LowerRight:
          return TextAnchor2.BottomRight;
        case UnityEngine.TextAnchor.MiddleCenter:
          return TextAnchor2.MiddleCenter;
        case UnityEngine.TextAnchor.MiddleLeft:
          return TextAnchor2.MiddleLeft;
        case UnityEngine.TextAnchor.MiddleRight:
          return TextAnchor2.MiddleRight;
        case UnityEngine.TextAnchor.UpperCenter:
          return TextAnchor2.TopCenter;
        case UnityEngine.TextAnchor.UpperLeft:
          return TextAnchor2.TopLeft;
        case UnityEngine.TextAnchor.UpperRight:
          return TextAnchor2.TopRight;
      }
      return TextAnchor2.TopLeft;
    }

    /// <summary>
    /// Maps the Centre spelling onto Center, for example GuiPivotPoints.TopCentre to
    /// TextAnchor2.TopCenter; any value not matched falls back to TopLeft.
    /// </summary>
    public static TextAnchor2 Convert(GuiPivotPoints pivot) {
      switch(pivot) {
        case GuiPivotPoints.BottomCentre:
          return TextAnchor2.BottomCenter;
        case GuiPivotPoints.BottomLeft:
          return TextAnchor2.BottomLeft;
        case GuiPivotPoints.BottomRight:
          return TextAnchor2.BottomRight;
        case GuiPivotPoints.MiddleCentre:
          return TextAnchor2.MiddleCenter;
        case GuiPivotPoints.MiddleLeft:
          return TextAnchor2.MiddleLeft;
        case GuiPivotPoints.MiddleRight:
          return TextAnchor2.MiddleRight;
        case GuiPivotPoints.TopCentre:
          return TextAnchor2.TopCenter;
        case GuiPivotPoints.TopLeft:
          return TextAnchor2.TopLeft;
        case GuiPivotPoints.TopRight:
          return TextAnchor2.TopRight;
      }
      return TextAnchor2.TopLeft;
    }

    /// <summary>
    /// Any value not matched below falls back to Left.
    /// </summary>
    public static TextAlignment2 Convert(TextAlignment alignment) {
      // Only Center, Left and Right are matched; for example, TextAlignment.Right returns
      // TextAlignment2.Right.
      switch(alignment) {
        case TextAlignment.Center:
          return TextAlignment2.Center;
        case TextAlignment.Left:
          return TextAlignment2.Left;
        case TextAlignment.Right:
          return TextAlignment2.Right;
      }
      return TextAlignment2.Left;
    }

    public void StartFlashing(float delay = 1f, float time = .15f) {
      // The delay and time arguments are passed to the label as given, with no checks on their
      // range.
      label.StartFlashing(delay, time);
    }

    public void StopFlashing(bool resetColour = true) {
      label.StopFlashing(true);
    }

    public override void Dispose() {
      // Flashing is stopped on the wrapped label before the base disposal runs.
      StopFlashing(resetColour: false);
      base.Dispose();
    }

    /// <summary>
    /// The wrapped text label. Create assigns it and nothing else reassigns it, and every
    /// pass-through member reads it.
    /// </summary>
    private Model.TextLabel label;

    public void ResumeAndRender() {
      // Forwards to the wrapped label; it is the counterpart of Suspend below.
      label.ResumeAndRender();
    }

    public void Suspend() {
      // Forwards to the wrapped label; ResumeAndRender above undoes it.
      label.Suspend();
    }

    /// <summary>
    /// Shifts by (x, y) and keeps a missing point missing, not a zero point.
    /// </summary>
    public static Point? Adjust(Point? point, float x, float y) {
      if(!point.HasValue)
        return null;
      // Example: Adjust((10, 20), 5, -3) returns (15, 17), while Adjust(null, 5, -3) returns null.
      return new Point(point.Value.x + x, point.Value.y + y);
    }
  }
}
