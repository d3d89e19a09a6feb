/*
 * Builds and animates a confirmation dialog with a timed countdown and yes, no and close buttons,
 * reporting the choice to its controller QC. FK creates the sprites, root, panel and widgets. DK
 * fades in and tweens the panel in, and ShownHandler then starts the countdown and calls AJ before
 * the show callback. BJ tweens the panel back out and guards with RC, so a hide while RC is false
 * just continues at once.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace A
{
  public sealed class JDF : APE<GDF>, BY, HDF, LW, DW, IDisposable
  {
    private readonly EEF texts;

    private EMD.DMD fade;

    private QD root;

    private SM sprites;

    private TEF countdown;

    private EZB panel;

    public JDF(GDF controller, EEF dialogTexts)
      : base(controller)
    {
      texts = dialogTexts;

      controller.YC = this;

      JP(controller.LH);
    }

    public void BJ(Action onHidden)
    {
      // Callers always get onHidden, even when no hide animation runs.
      if (!RC)
      {
        onHidden();
        return;
      }

      // Clearing RC first makes a repeated BJ call take the early return.
      RC = false;
      HP();

      countdown.UO();

      fade.CB(0f, 0.4f);

      ES.MB.FD().WB(0f);

      // onHidden runs only when this outward tween completes, not when BJ returns.
      JI.QB(panel, default, iTween.EaseType.easeInQuad, null, null, new float?(0.4f), null, new float?(WNF.NB + (float)WG.BB(WG.BB(60f))), null,
        iTween.LoopType.none, onHidden, null);
    }

    /// <summary>
    /// Both Decline and Confirm call countdown.UO first, then report to the controller through LH
    /// or MH respectively.
    /// </summary>
    private void Decline()
    {
      countdown.UO();

      QC.LH();
    }

    private void Confirm()
    {
      countdown.UO();

      ES.MB.JE().WB(0f);

      QC.MH();
    }

    protected override void DK(Action onShown)
    {
      var handler = new ShownHandler();

      handler.Next = onShown;
      handler.Dialog = this;

      fade = EMD.BB(0f, 0.4f, 0.9f, TI);

      JI.QB(panel, default, iTween.EaseType.easeOutQuad, null, null, new float?(0.4f), null, new float?(OG.BB(OG.BB(90f))), null,
        iTween.LoopType.none, handler.OnShown, null);

      ES.MB.GD().WB(0f);
    }
    protected override void EK()
    {
      UJ.AB(root);
      UJ.AB(fade);

      PM.AB(sprites);
    }
    protected override void FK()
    {
      sprites = new TM(OC.BB, PC.HB.CB, null).RB();

      root = new KI("DisconnnectConfirm", null, null, null, null, TI + 1f);

      panel = FDF.BB(root, 22, 15, new QG?(new QG((float)NG.BB(NG.BB(86f)), -WNF.NB)), 0f, "Black Panel");

      FDF.AB(panel, texts.DB.LB, null, null, 2, TextAnchor.UpperCenter, null, 9f, null, 1f, null, null,
        default(CCText.BoundingMode), "Text");

      FDF.OB(panel, texts.AB.LB, new QG?(new QG((float)VG.BB(VG.BB(528f)), (float)WG.BB(WG.BB(182f)))), null, 2, TextAnchor.UpperCenter,
        null, 9f, null, 1f, null, null, default(CCText.BoundingMode), "Text");

      FDF.JB(panel, VAF.BB, sprites.VB, new QG?(UG.CB(new UG(8f, 11f))), null, "Picture", 2f, null, 1f);

      FDF.LB(panel, VAF.AB, sprites.VB, 2f, null, "Icon");

      FDF.SB(panel, texts.BB.LB, Confirm, new QG?(texts.BB.PB(608, 375)), 2f, null, "YesButton");

      FDF.MB(panel, texts.CB.LB, Decline, new QG?(texts.CB.PB(448, 370)), 2f, null, "NoButton");

      // The close button shares the No button's Decline handler, so both paths reach QC.LH.
      FDF.GB(panel, panel.MR, Decline, null, null, 2f, null, "CloseButton");

      // The timer's callback is QC.LH itself, the same controller call Decline makes.
      countdown = FDF.QB(panel, QC.LH, 0.5f, 5, 1f, new Vector3?(UG.CB(new UG(356f, 371f))), null, 2f, null, null, true, false, "Timer/Countdown");
    }

    /// <summary>
    /// Carries onShown and the dialog into the entrance tween's completion callback, so the
    /// countdown and AJ run only after the panel has arrived.
    /// </summary>
    private sealed class ShownHandler
    {
      public JDF Dialog;
      public Action Next;

      public void OnShown()
      {
        Dialog.countdown.VT(0f);

        Dialog.AJ();

        Next();
      }
    }
  }
}
