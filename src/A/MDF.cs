/*
 * Builds and animates a notice that the opponent quit, naming the opponent in its title and
 * offering one continue button wired to the controller's EG. FK creates the widgets. DK fades in
 * and tweens the panel in before ShownHandler calls AJ and the show callback, and NJ reverses this
 * with a fade and an outward tween that ends in onHidden.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace A
{
  public sealed class MDF : APE<NDF>, YZ, KDF, LW, DW, IDisposable
  {
    private readonly string opponentName;

    private readonly HEF texts;

    private EMD.DMD fade;

    private QD root;

    private SM sprites;

    private EZB panel;

    public MDF(NDF controller, string name, HEF dialogTexts)
      : base(controller)
    {
      opponentName = name;
      texts = dialogTexts;

      controller.YC = this;

      JP(controller.EG);
    }

    public void NJ(Action onHidden)
    {
      // NJ has no guard flag, so each call runs ZI and HP and starts a new outward tween.
      ZI();
      HP();

      fade.CB(0f, 0.4f);

      ES.MB.FD().WB(0f);

      JI.QB(panel, default, iTween.EaseType.easeInQuad, null, null, new float?(0.4f), null, new float?(WNF.NB + (float)WG.BB(WG.BB(60f))), null,
        iTween.LoopType.none, onHidden, null);
    }

    protected override void DK(Action onShown)
    {
      var handler = new ShownHandler();

      handler.Next = onShown;
      handler.Dialog = this;

      fade = EMD.BB(0f, 0.4f, 0.9f, TI);

      JI.QB(panel, default, iTween.EaseType.easeOutQuad, null, null, new float?(0.4f), null, new float?(OG.BB(OG.BB(90f))), null,
        iTween.LoopType.none, handler.OnShown, null);

      ES.MB.XB().WB(0f);
    }
    protected override void EK()
    {
      UJ.AB(root);
      UJ.AB(fade);

      sprites.SB();
    }
    protected override void FK()
    {
      sprites = new TM(OC.BB, PC.HB.IB, null).RB();

      root = new KI("OpponentQuit", null, null, null, null, TI + 1f);

      panel = FDF.BB(root, 22, 15, new QG?(new QG((float)NG.BB(NG.BB(86f)), -WNF.NB)), 0f, "Black Panel");

      // The title text passes through JK.BB together with opponentName, so the shown name comes
      // from the constructor argument.
      FDF.AB(panel, JK.BB(texts.CB.LB, opponentName), null, null, 2, TextAnchor.UpperCenter, null, 9f, null, 1f,
        null, null, default(CCText.BoundingMode), "Text");

      FDF.OB(panel, texts.AB.LB, new QG?(texts.AB.PB(528, 162)), null, 2, TextAnchor.UpperCenter, null, 9f, null,
        1f, null, null, default(CCText.BoundingMode), "Text");

      FDF.JB(panel, XAF.BB, sprites.VB, new QG?(UG.CB(new UG(8f, 11f))), null, "Picture", 2f, null, 1f);

      FDF.LB(panel, XAF.AB, sprites.VB, 2f, null, "Icon");

      FDF.HB(panel, texts.BB.LB, QC.EG, null, 2f, null, "ContinueButton");

      // root.FM is set from the built panel's UM.CB, so this line must follow panel creation.
      root.FM = -panel.UM.CB;
    }

    private sealed class ShownHandler
    {
      public MDF Dialog;
      public Action Next;

      /// <summary>
      /// Unlike the confirm dialog, no countdown is started here; only AJ runs before the show
      /// callback.
      /// </summary>
      public void OnShown()
      {
        Dialog.AJ();

        Next();
      }
    }
  }
}
