/*
 * Shows an opacity hint: a finger over a bat that fades repeatedly between alpha .3 and 1. Animate
 * starts the first fade, and each finished fade calls FadeBat again with the opposite bound. A
 * disposed flag breaks that callback chain once OnDispose runs.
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
  public class OpacityContent : InformationContent
  {
    readonly IMaterialis materialis;
    Range2 limit;
    readonly Graphic bat;
    bool disposed;


    public OpacityContent (IHaveGameObject dialog) : base (dialog)
    {
      materialis = new Materialis (Shaders.AlphaSelfIllumAlphaCombine, Textures.Atlases.ControlInformation).Retain ();

      ScreenComponents.AddGraphic (this, materialis.Material, ControlInformationAtlas.OpacityFinger, new SPoint (285, 251), zOrder: 3f, name: "Finger");

      limit = new Range2 (.3f, 1f);
      // Starts at the lower bound, .3, so the first fade from Animate brightens it to 1.
      bat = ScreenComponents.AddGraphic (this, materialis.Material, ControlInformationAtlas.OpacityAndOffsetBat, new SPoint (245, 187), zOrder: 2f, alpha: limit.Min, name: "Bat");
    }


    public override void Animate ()
    {
      FadeBat (limit.Max);
    }


    void FadeBat (float alpha)
    {
      // Ends the fade chain after disposal; no tween is stopped here, so a pending callback would
      // otherwise start another fade.
      if (disposed)
        return;
      // Every leg lasts 1 s: a finished fade to 1 (>= Max) queues one to .3, and a fade to .3
      // queues one back to 1.
      bat.FadeTo (alpha: alpha, easeType: EaseType.easeInOutQuad, loopType: LoopType.none, includeChildren: true, time: 1f, onComplete: () => FadeBat (alpha >= limit.Max ? limit.Min : limit.Max));
    }


    protected override void OnDispose ()
    {
      // Set first, so any later completion callback returns from FadeBat at once.
      disposed = true;
      base.OnDispose ();

      materialis.ReleaseIfNotNull ();
    }
  }
}
