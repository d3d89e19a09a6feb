#region using directives

using System;
using UnityEngine;
using Lanrimex.Unity.Core;
using Dalvitro.Unity.TTT.DTO;
using Color = UnityEngine.Color;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
#pragma warning disable 0618

/// <summary>
/// View for the TTT knockout in the vertical layout.
/// </summary>
public sealed class IPC : DPC
{
    #region FIELDS

    /// <summary>
    /// Passed to the twist button on every ZC rebuild.
    /// </summary>
    private readonly Action startTwistLogic;
    /// <summary>
    /// BD and ZC each replace this with a new DQC built from payLetter.EC.
    /// </summary>
    private DQC board;

    #endregion

    #region CONSTRUCTORS

    /// <summary>
    /// Initializes a new view for the single knockout.
    /// </summary>
    /// <param name="logicStartRound">Logic that starts the round.</param>
    /// <param name="logicGoButton">Logic behind the go button.</param>
    /// <param name="logicReturn">Logic for returning.</param>
    /// <param name="logicStartTwist">Logic that starts the twist.</param>
    public IPC(
      Action logicStartRound,
      Action logicGoButton,
      Action logicReturn,
      Action logicStartTwist)
    {
      startTwistLogic = logicStartTwist;
      MB = logicStartRound;
      NB = logicGoButton;
      OB = logicReturn;
    }

    #endregion

    #region METHODS

    /// <summary>
    /// Moves the camera in front of the letter of the twist.
    /// </summary>
    /// <param name="callback">The callback is invoked after the camera movement has ended.</param>
    public void PC(Action callback)
    {
      ES.MB.TB().WB(0f);
      ZJ.SB(AB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.9f, null, 65f, 2f, null, null);
      ZJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(-5.8f, 930f, -240f), 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
      board.NC();
      // The 1 s delay gives the 0.9 s first leg 0.1 s of margin before the second move starts.
      NJ.AB(1f).BB(() =>
      {
        ZJ.SB(AB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.9f, null, 41.7f, 0f, 0f, null);
        ZJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(-5.8f, 405.5f, -6.3f), 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
        OC(callback);
      });
    }

    /// <summary>
    /// Moves the camera to the individual pay letter.
    /// </summary>
    /// <param name="payLetterIndex">Payment letter index.</param>
    /// <param name="callback">The callback is invoked after the camera movement has ended.</param>
    public void AD(int payLetterIndex, Action callback)
    {
      ES.MB.TB().WB(0f);
      // The rotation (80, 353) must match the placement in VC. The target here is the letter's OB,
      // not its PB.
      ZJ.SB(AB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.9f, null, 80f, 353f, null, null);
      ZJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, board.EC[payLetterIndex].OB, 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
      // Every letter applies the lit state recorded by its last VB call.
      BK.AB(board.EC, payLetter => payLetter.UB());
      // The delay equals the 0.9 s tween, so the fades start as the camera arrives. The callback
      // is called directly here, not through OC.
      NJ.AB(0.9f).BB(() =>
      {
        KB.JO(0f, 0.4f, null);
        PB.JO(0f, 0.4f, null);
        callback();
      });
    }

    /// <summary>
    /// Moves the camera in front of the reconstructed pay letter.
    /// </summary>
    /// <param name="payLetterIndex">Payment letter index</param>
    /// <param name="callback">The callback is invoked after the camera movement has ended.</param>
    public void QC(int payLetterIndex, Action callback)
    {
      ES.MB.TB().WB(0f);
      // The rotation of 110 must match the placement in YC.
      ZJ.SB(AB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.9f, null, 110f, 0f, null, null);
      ZJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, board.FC[payLetterIndex].PB, 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
      board.LC();
      OC(callback);
    }

    /// <summary>
    /// Moves the camera in front of the enlarged pay letter.
    /// </summary>
    /// <param name="payLetterIndex">Payment letter index.</param>
    /// <param name="callback">The callback is invoked after the camera movement has ended.</param>
    public void TC(int payLetterIndex, Action callback)
    {
      ES.MB.TB().WB(0f);
      // Unlike the other moves, this rotates in Space.Self. UC places the camera for the same
      // letter at (80, 4.5, 0), so the two must stay in step.
      ZJ.PB(AB, null, 0.9f, null, iTween.EaseType.easeInOutQuad, iTween.LoopType.none, Space.Self, -30f, 4.5f, null, null);
      ZJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, board.GC[payLetterIndex].PB, 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
      board.MC();
      OC(callback);
    }

    /// <summary>
    /// Places the camera at the enlarged pay letter.
    /// </summary>
    /// <param name="payLetter">Pay letter data.</param>
    public void UC(NNC payLetter)
    {
      ZC(payLetter);
      AB.ML = LK.KB(new Vector3(80f, 4.5f, 0f));
      AB.KL = board.GC[payLetter.YB].PB;
      QB = DPC.CC(FB);
      board.HC(payLetter);
      // Only this placement also applies the pay letter's VB to board.DC.
      board.DC.VB(payLetter.VB);
      YKD.DB(payLetter.DC);
    }

    protected override void UB()
    {
      UJ.AB(board);
    }

    /// <summary>
    /// Builds the view for the start of the individual knockout.
    /// </summary>
    /// <param name="payLetter">Pay letter data.</param>
    public void BD(NNC payLetter)
    {
      // The board is created before NC here, and ZC is not called, so BB and HB are not rebuilt.
      board = new DQC(payLetter.EC);
      NC("KnockoutVerticalView");
      QB = DPC.DC(FB);
      // At the start the button is bound to MB, the start-round logic, not to NB as in ZC.
      PB = IPC.XB(CB, MB);
      board.IC(payLetter);
      YKD.DB(payLetter.DC);
    }

    /// <summary>
    /// Places the camera at the individual pay letter.
    /// </summary>
    /// <param name="payLetter">Pay letter data.</param>
    public void VC(NNC payLetter)
    {
      ZC(payLetter);
      AB.ML = LK.KB(new Vector3(80f, 353f, 0f));
      // The target is OB, matching AD.
      AB.KL = board.EC[payLetter.YB].OB;
      QB = DPC.GC(FB);
      board.JC(payLetter);
      YKD.DB(payLetter.DC);
    }

    /// <summary>
    /// Places the camera at the reconstructed pay letter.
    /// </summary>
    /// <param name="payLetter">Pay letter data.</param>
    public void YC(NNC payLetter)
    {
      ZC(payLetter);
      AB.ML = LK.KB(new Vector3(110f, 0f, 0f));
      AB.KL = board.FC[payLetter.YB].PB;
      QB = DPC.HC(FB);
      board.KC(payLetter);
      YKD.DB(payLetter.DC);
    }

    private void ZC(
      NNC payLetter)
    {
      NC("KnockoutVerticalView");
      BB = IPC.WB(GB, CB, startTwistLogic);
      HB = IPC.YB(GB, CB, payLetter.WB, payLetter.XB);
      PB = IPC.AC(CB, NB);
      board = new DQC(payLetter.EC);
    }

    #endregion

  } // class IndividualKnockoutView

#pragma warning restore 0618

} // namespace

// EOF
