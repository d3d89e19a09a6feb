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
/// View for the TTT knockout in the horizontal layout.
/// </summary>
public sealed class FPC : DPC
{
    #region FIELDS

    /// <summary>
    /// Kept here because ZC passes it to the twist button each time it rebuilds the buttons; the
    /// other three actions go into the base fields.
    /// </summary>
    private readonly Action startTwistLogic;
    /// <summary>
    /// Null until ZC first runs. Each ZC call replaces it with a new APC built from the pay letter.
    /// </summary>
    private APC board;

    #endregion

    #region CONSTRUCTORS

    /// <summary>
    /// Initializes a new view for the horizontal knockout.
    /// </summary>
    /// <param name="logicStartRound">Logic that starts the round.</param>
    /// <param name="logicGoButton">Logic behind the go button.</param>
    /// <param name="logicReturn">Logic for returning.</param>
    /// <param name="logicStartTwist">Logic that starts the twist.</param>
    public FPC(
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
      // Rotation and position share the 1.3 s duration so both legs of the first move end
      // together.
      ZJ.SB(AB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 1.3f, null, 75f, 0f, 0f, null);
      ZJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(-22f, 1536f, -500f), 1.3f, null, null, null, null, iTween.LoopType.none, null, null);
      board.AD();
      // The 1.4 s delay is 0.1 s longer than the 1.3 s first leg, so the second move starts only
      // after the first has ended.
      NJ.AB(1.4f).BB(() =>
      {
        ZJ.SB(AB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 1.1f, null, 40f, 0f, 0f, null);
        ZJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(954f, 331f, -271f), 1.1f, null, null, null, null, iTween.LoopType.none, null, null);
        OC(callback);
      });
    }

    /// <summary>
    /// Moves the camera in front of the reconstructed pay letter.
    /// </summary>
    /// <param name="payLetterIndex">Payment letter index.</param>
    /// <param name="callback">The callback is invoked after the camera movement has ended.</param>
    public void QC(int payLetterIndex, Action callback)
    {
      ES.MB.TB().WB(0f);
      ZJ.SB(AB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 1.1f, null, 75f, 0f, 0f, null);
      // payLetterIndex must be a valid index into board.MC. The angles (75, 0, 0) must match those
      // YC places the camera at.
      ZJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, board.MC[payLetterIndex].PB, 1.1f, null, null, null, null, iTween.LoopType.none, null, null);
      board.YC();
      OC(callback);
    }

    /// <summary>
    /// Moves the camera in front of the shrunken pay letter.
    /// </summary>
    /// <param name="payLetterIndex">Payment letter index.</param>
    /// <param name="callback">The callback is invoked after the camera movement has ended.</param>
    public void RC(int payLetterIndex, Action callback)
    {
      ES.MB.TB().WB(0f);
      // The rotation target (80, 3.597) must stay in step with the placement in XC, which uses
      // (80, 3.597, 0).
      ZJ.SB(AB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 1.2f, null, 80f, 3.597f, null, null);
      ZJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, board.NC[payLetterIndex].PB, 1.2f, null, null, null, null, iTween.LoopType.none, null, null);
      board.WC();
      OC(callback);
    }

    /// <summary>
    /// Moves the camera in front of the enlarged pay letter.
    /// </summary>
    /// <param name="payLetterIndex">Payment letter index.</param>
    /// <param name="callback">The callback is invoked after the camera movement has ended.</param>
    public void SC(int payLetterIndex, Action callback)
    {
      ES.MB.TB().WB(0f);
      // The rotation target (59, 66, 70) must stay in step with the placement in VC.
      ZJ.SB(AB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 1.3f, null, 59f, 66f, 70f, null);
      ZJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, board.OC[payLetterIndex].PB, 1.3f, null, null, null, null, iTween.LoopType.none, null, null);
      board.XC();
      OC(callback);
    }

    /// <summary>
    /// Moves the camera in front of the swollen pay letter.
    /// </summary>
    /// <param name="payLetterIndex">Payment letter index.</param>
    /// <param name="callback">The callback is invoked after the camera movement has ended.</param>
    public void TC(int payLetterIndex, Action callback)
    {
      ES.MB.TB().WB(0f);
      // This is the shortest move at 0.9 s. The target (63, 292, 290) must stay in step with the
      // placement in UC.
      ZJ.SB(AB, null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 0.9f, null, 63f, 292f, 290f, null);
      ZJ.JB(AB, null, iTween.EaseType.easeInOutQuad, null, null, board.PC[payLetterIndex].PB, 0.9f, null, null, null, null, iTween.LoopType.none, null, null);
      board.ZC();
      OC(callback);
    }

    /// <summary>
    /// Places the camera at the swollen pay letter.
    /// </summary>
    /// <param name="payLetter">Pay letter data.</param>
    public void UC(LNC payLetter)
    {
      // ZC must come first because it replaces board. Reading board.PC before it would give the
      // previous letter's positions.
      ZC(payLetter);
      AB.ML = LK.KB(new Vector3(63f, 292f, 290f));
      AB.KL = board.PC[payLetter.YB].PB;
      // Each placement picks its own DPC factory; this one pairs with the swollen letter.
      QB = DPC.CC(FB);
      board.RC(payLetter);
      // This runs last in every placement, after the board holds the pay letter's state.
      YKD.DB(payLetter.DC);
    }

    /// <summary>
    /// Places the camera at the enlarged pay letter.
    /// </summary>
    /// <param name="payLetter">Pay letter data.</param>
    public void VC(LNC payLetter)
    {
      ZC(payLetter);
      AB.ML = LK.KB(new Vector3(59f, 66f, 70f));
      AB.KL = board.OC[payLetter.YB].PB;
      QB = DPC.GC(FB);
      board.SC(payLetter);
      YKD.DB(payLetter.DC);
    }

    /// <summary>
    /// Sets up the view for the pay letter without moving the camera.
    /// </summary>
    /// <param name="payLetter">Pay letter data.</param>
    public void WC(LNC payLetter)
    {
      ZC(payLetter);
      // Unlike the other placements, AB.ML and AB.KL are left as they are, so the camera stays
      // where it was.
      QB = DPC.EC(FB);
      board.TC(payLetter);
      YKD.DB(payLetter.DC);
    }

    /// <summary>
    /// Places the camera at the shrunken pay letter.
    /// </summary>
    /// <param name="payLetter">Pay letter data.</param>
    public void XC(LNC payLetter)
    {
      ZC(payLetter);
      AB.ML = LK.KB(new Vector3(80f, 3.597f, 0f));
      AB.KL = board.NC[payLetter.YB].PB;
      QB = DPC.FC(FB);
      board.UC(payLetter);
      YKD.DB(payLetter.DC);
    }

    /// <summary>
    /// Places the camera at the reconstructed pay letter.
    /// </summary>
    /// <param name="payLetter">Pay letter data.</param>
    public void YC(LNC payLetter)
    {
      ZC(payLetter);
      AB.ML = LK.KB(new Vector3(75f, 0f, 0f));
      AB.KL = board.MC[payLetter.YB].PB;
      QB = DPC.HC(FB);
      board.VC(payLetter);
      YKD.DB(payLetter.DC);
    }

    /// <summary>
    /// board is whatever the last ZC created, or null if no placement has run yet.
    /// </summary>
    protected override void UB()
    {
      UJ.AB(board);
    }

    private void ZC(
      LNC payLetter)
    {
      // The layout name goes to NC before the buttons are built from GB and CB.
      NC("KnockoutHorizontalView");
      BB = FPC.WB(GB, CB, startTwistLogic);
      HB = FPC.YB(GB, CB, payLetter.WB, payLetter.XB);
      // The go button is bound to NB, the go-button logic given to the constructor.
      PB = FPC.AC(CB, NB);
      // This runs last so a new board exists whenever ZC returns.
      board = new APC(payLetter.EC);
    }

    #endregion

  } // class FullPantsKnockoutView

#pragma warning restore 0618

} // namespace

// EOF
