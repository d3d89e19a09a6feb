/*
 * Shows an offset hint: two arrows and a finger around a bat that slides back and forth
 * horizontally. Animate starts the motion, and each finished move starts the next one toward the
 * opposite end of the 210–280 range. The bat keeps swinging until OnDispose stops its tweens and
 * releases the shared material.
 */
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using EaseType = iTween.EaseType;
using LoopType = iTween.LoopType;
using U = UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widget.Sheets.ControlInformations
{
  public class OffsetContent : InformationContent
  {
    readonly Graphic bat;
    readonly IMaterialis materialis;
    Range2 limit;


    public OffsetContent (IHaveGameObject dialog) : base (dialog)
    {
      materialis = new Materialis (Shaders.AlphaSelfIllum, Textures.Atlases.ControlInformation).Retain ();

      // Rotated 180 degrees about z so the same arrow sprite also points the opposite way.
      ScreenComponents.AddGraphic (this, materialis.Material, ControlInformationAtlas.OffsetArrow, new SPoint (411, 244), rotation: new U.Vector3 (0, 0, 180), zOrder: 2f, name: "Right Arrow");
      ScreenComponents.AddGraphic (this, materialis.Material, ControlInformationAtlas.OffsetArrow, new SPoint (157, 205), zOrder: 2f, name: "Left Arrow");
      ScreenComponents.AddGraphic (this, materialis.Material, ControlInformationAtlas.OpacityFinger, new SPoint (263, 229), zOrder: 3f, name: "Finger");
      bat = ScreenComponents.AddGraphic (this, materialis.Material, ControlInformationAtlas.OpacityAndOffsetBat, new SPoint (245, 187), zOrder: 2f, name: "Bat");
      bat.Scale = .9f;

      // Unscaled x bounds of the swing; MoveBat converts a bound through SX only when it starts a
      // tween.
      limit = new Range2 (210, 280);
    }


    public override void Animate ()
    {
      // The first leg, from the constructor position, runs in .5 s; every later leg uses MoveBat's
      // default of 1 s.
      MoveBat (limit.Max, .5f);
    }


    protected override void OnDispose ()
    {
      base.OnDispose ();

      // Stopping the tweens ends the back-and-forth, since each move's completion callback is what
      // starts the next one.
      bat.StopAllTweens (true);
      materialis.ReleaseIfNotNull ();
    }


    void MoveBat (float x, float time = 1f)
    {
      // The target flips on completion: after reaching 280 (>= Max) the next move goes to 210, and
      // after 210 it goes back to 280.
      bat.MoveTo (null, EaseType.easeInOutQuad, true, null, time, (float) (SX) x, null, null, LoopType.none, () => MoveBat (x >= limit.Max ? limit.Min : limit.Max), null);
    }
  }
}
