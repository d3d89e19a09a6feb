/*
 * Builds an animated help panel showing two touch-control modes side by side. Each mode has a bat,
 * a finger and two touch markers drawn from one shared material, plus a translated caption.
 * TouchContent owns the material and a disposed flag. Its nested Absolute and Relative objects
 * build their graphics when constructed, and each runs a repeating coroutine once Animate is
 * called. Both coroutines check the shared flag after every wait, so disposing the panel stops
 * them at their next step.
 */
using System.Collections;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets.Shaders;
using static Dalvitro.Unity.TTT.Assets.Textures.Atlases;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using SPoint = Dalvitro.Unity.SPoint;

namespace Dalvitro.Unity.TTT.UI.Widget.Sheets.ControlInformations
{
  public class TouchContent : InformationContent
  {
    private readonly Absolute absolute;
    private readonly IMaterialis materialis;
    private readonly Relative relative;
    private readonly Translations.Screens.Widget.IControlsSheetTranslations translation;
    /// <summary>
    /// Read by both nested animations after every wait, and set in OnDispose, so the looping
    /// coroutines can end.
    /// </summary>
    private bool isDisposed;

    public TouchContent(Translations.Screens.Widget.IControlsSheetTranslations translation, IHaveGameObject dialog) : base(dialog)
    {
      this.translation = translation;
      // Created before Absolute and Relative because both read materialis.Material to build their
      // graphics. The Retain here pairs with the release in OnDispose.
      materialis = new Materialis(AlphaSelfIllumAlphaCombine, ControlInformation).Retain();
      absolute = new Absolute(this);
      relative = new Relative(this);
    }

    public override void Animate()
    {
      // Both sequences run at the same time and their cycles are the same length, 4.9 seconds. For
      // Absolute that is 1 + 0.2 + 0.5 + 0.5 + 1 + 1.2 + 0.5. For Relative it is 1 + 0.2 + 0.5 +
      // 0.7 + 0.5 + 0.5 + 0.5 + 0.5 + 0.5.
      absolute.Animate().Asynchronously();
      relative.Animate().Asynchronously();
    }

    protected override void OnDispose()
    {
      base.OnDispose();
      // The flag is set before the material is released, so any coroutine step still pending ends
      // with yield break.
      isDisposed = true;
      materialis.ReleaseIfNotNull();
    }

    private class Absolute
    {
      private readonly Graphic bat;
      private readonly Graphic click;
      private readonly Graphic finger;
      private readonly Graphic hold;
      private readonly OverlayGroup overlayGroup;
      private readonly TouchContent v;

      public Absolute(TouchContent v)
      {
        this.v = v;
        overlayGroup = new OverlayGroup("Absolute Group", parent: v);
        // All four graphics are added to overlayGroup rather than to the panel, so MoveGroup
        // carries the bat and the finger as one unit.
        bat = overlayGroup.AddGraphic(v.materialis.Material, ControlInformationAtlas.OpacityAndOffsetBat, new SPoint(142, 183), null, default(Vector3), 2, 1, name: "Absolute Bat");
        finger = overlayGroup.AddGraphic(v.materialis.Material, ControlInformationAtlas.OpacityFinger, new SPoint(155, 224), null, default(Vector3), 4, 1, name: "Absolute Finger");
        hold = overlayGroup.AddGraphic(v.materialis.Material, ControlInformationAtlas.TouchHold, new SPoint(158, 213), null, default(Vector3), 3, 1, name: "Absolute Touch Hold");
        click = overlayGroup.AddGraphic(v.materialis.Material, ControlInformationAtlas.TouchClick, new SPoint(154, 209), null, default(Vector3), 3.5f, 1, name: "Absolute Touch Click");

        Label.Create(nameof(Absolute), v.translation.TouchAbsolute.Text,
          fontSize: 26.SX(),
          position: new SPoint(181, 340),
          zindex: 2 + Label.AddZIndexDebugValue(0.1f),
          width: 160.SX(),
          textAnchor: TextAnchor2.BottomCenter,
          alignment: TextAlignment2.Center,
          overflowX: TextOverflowX.Wrapped,
          strokeSize: 2.6f.SX(),
          parent: v);
        // Starts in the idle pose until Animate's first step: bat and markers hidden, finger at
        // half opacity.
        ResetAlpha();
        bat.Scale = finger.Scale = 0.9f;
      }

      public IEnumerator Animate()
      {
        if (v.isDisposed)
          yield break;

        yield return new WaitForSeconds(1);
        if (v.isDisposed)
          yield break;

        finger.SetAlpha(1);
        hold.SetAlpha(1);
        click.SetAlpha(1);
        bat.SetAlpha(1);

        yield return new WaitForSeconds(0.2f);
        if (v.isDisposed)
          yield break;

        // The move takes 1 second, but the next step runs after 0.5, so the click marker
        // disappears halfway through the slide.
        MoveGroup(new SPoint(-36, 8));
        yield return new WaitForSeconds(0.5f);
        if (v.isDisposed)
          yield break;
        click.SetAlpha(0);
        yield return new WaitForSeconds(0.5f);
        if (v.isDisposed)
          yield break;

        MoveGroup(new SPoint(26, 8));
        yield return new WaitForSeconds(1);
        if (v.isDisposed)
          yield break;

        MoveGroup(new SPoint());
        yield return new WaitForSeconds(1.2f);
        if (v.isDisposed)
          yield break;

        ResetAlpha();
        yield return new WaitForSeconds(0.5f);

        // Starts a fresh run of the sequence, so the animation repeats. The isDisposed check at
        // its start ends the loop once the panel is disposed.
        Animate().Asynchronously();
      }

      private void MoveGroup(Point position)
      {
        overlayGroup.MoveTo(easeType: iTween.EaseType.easeInOutQuad, time: 1, position: position);
      }

      private void ResetAlpha()
      {
        bat.SetAlpha(0);
        click.SetAlpha(0);
        hold.SetAlpha(0);
        finger.SetAlpha(0.5f);
      }
    }

    /// <summary>
    /// Finger and markers form a group scaled to 0.7, while the bat belongs to the panel. The bat
    /// joins the group only during the moves that should drag it.
    /// </summary>
    private class Relative
    {
      private readonly Graphic bat;
      private readonly Graphic click;
      private readonly Graphic finger;
      private readonly Graphic hold;
      private readonly OverlayGroup overlayGroup;
      private readonly TouchContent v;

      public Relative(TouchContent v)
      {
        this.v = v;

        overlayGroup = new OverlayGroup("Relative Group", parent: v);
        // Added to the panel, not the group, so the bat stays where it is unless Animate reparents
        // it.
        bat = v.AddGraphic(v.materialis.Material, ControlInformationAtlas.OpacityAndOffsetBat, new SPoint(386, 180), null, default(Vector3), 2, 1, name: "Relative Bat");
        finger = overlayGroup.AddGraphic(v.materialis.Material, ControlInformationAtlas.OpacityFinger, new SPoint(482, 352), null, default(Vector3), 4, 1, name: "Relative Finger");
        hold = overlayGroup.AddGraphic(v.materialis.Material, ControlInformationAtlas.TouchHold, new SPoint(487, 342), null, default(Vector3), 3, 1, name: "Relative Touch Hold");
        click = overlayGroup.AddGraphic(v.materialis.Material, ControlInformationAtlas.TouchClick, new SPoint(483, 337), null, default(Vector3), 3.5f, 1, name: "Relative Touch Click");
        overlayGroup.LocalScale = new Vector3(0.7f, 0.7f, 1);

        Label.Create("Relative", v.translation.TouchRelative.Text,
          fontSize: 26.SX(),
          position: new SPoint(386, 340),
          zindex: 2 + Label.AddZIndexDebugValue(0.1f),
          width: 160.SX(),
          textAnchor: TextAnchor2.BottomCenter,
          alignment: TextAlignment2.Center,
          overflowX: TextOverflowX.Wrapped,
          strokeSize: 2.6f.SX(),
          parent: v);

        FadeIn();
        overlayGroup.LocalScale = new Vector3(0.7f, 0.7f, 1);
        bat.Scale = 0.7f;
      }

      public IEnumerator Animate()
      {
        if (v.isDisposed)
          yield break;

        yield return new WaitForSeconds(1);
        if (v.isDisposed)
          yield break;

        finger.SetAlpha(1);
        hold.SetAlpha(1);
        click.SetAlpha(1);

        yield return new WaitForSeconds(0.2f);
        if (v.isDisposed)
          yield break;

        // With the bat parented to the group, this move drags the bat along with the finger.
        bat.Parent = overlayGroup;
        MoveInstance(overlayGroup, new SPoint(45, 11), 1.2f);
        yield return new WaitForSeconds(0.5f);
        if (v.isDisposed)
          yield break;

        FadeIn();
        yield return new WaitForSeconds(0.7f);
        if (v.isDisposed)
          yield break;

        // Handing the bat back to the panel leaves it out of the next group move, so only the
        // finger changes place.
        bat.Parent = v;
        MoveInstance(overlayGroup, new SPoint(21, 1), 0.5f);
        yield return new WaitForSeconds(0.5f);
        if (v.isDisposed)
          yield break;

        // Shows all three finger graphics at full opacity while the reparented bat is carried with
        // the group to (-25, 1).
        FadeOut();
        bat.Parent = overlayGroup;
        MoveInstance(overlayGroup, new SPoint(-25, 1), 0.5f);
        yield return new WaitForSeconds(0.5f);
        if (v.isDisposed)
          yield break;

        bat.Parent = v;
        FadeIn();
        MoveInstance(overlayGroup, new SPoint(2, 7), 0.5f);
        yield return new WaitForSeconds(0.5f);
        if (v.isDisposed)
          yield break;

        finger.SetAlpha(1);
        hold.SetAlpha(1);
        click.SetAlpha(1);
        bat.Parent = v;
        // The group and the bat are moved separately. (386, 180) is the bat's construction
        // position, so each cycle starts from the same layout.
        MoveInstance(overlayGroup, new SPoint());
        MoveInstance(bat, new SPoint(386, 180));
        yield return new WaitForSeconds(0.5f);
        if (v.isDisposed)
          yield break;

        FadeIn();
        yield return new WaitForSeconds(0.5f);

        Animate().Asynchronously();
      }

      /// <summary>
      /// Idle look: click and hold markers hidden, finger at half opacity.
      /// </summary>
      private void FadeIn()
      {
        click.SetAlpha(0);
        hold.SetAlpha(0);
        finger.SetAlpha(0.5f);
      }

      private void FadeOut()
      {
        finger.SetAlpha(1);
        hold.SetAlpha(1);
        click.SetAlpha(1);
      }

      /// <summary>
      /// Turns the 2D point into a Vector3 with z fixed at 1, then eases the instance there over
      /// time seconds.
      /// </summary>
      private void MoveInstance(IInstance instance, Point position, float time = 1)
      {
        instance.MoveTo(easeType: iTween.EaseType.easeInOutQuad, time: time, position: new Vector3(position.x, position.y, 1));
      }
    }
  }
}
