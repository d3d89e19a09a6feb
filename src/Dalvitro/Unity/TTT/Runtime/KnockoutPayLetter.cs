#region using directives

using System;
using UnityEngine;
using Lanrimex.Core;
using Dalvitro.Unity.TTT.DTO;
using Color = UnityEngine.Color;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
#pragma warning disable 0618

/// <summary>
/// Pay letter graphic for a knockout letter.
/// </summary>
public abstract class MPC : IDisposable
{
    #region FIELDS

    /// <summary>
    /// Each state change calls BM on exactly one of these three bases and AM on the other two.
    /// </summary>
    private readonly QD baseLit;
    private readonly QD baseUnlit;
    private readonly QD baseYellow;
    private bool isLit;

    #endregion

    #region CONSTRUCTORS

    /// <summary>
    /// Initializes the pay letter.
    /// </summary>
    /// <param name="parent">Parent object.</param>
    /// <param name="lit">Material for lit surfaces.</param>
    /// <param name="unlit">Material for unlit surfaces.</param>
    protected MPC(QD parent, SM lit, SM unlit)
    {
      // The upper and lower checkpoints share the lit and unlit materials.
      RB = new KPC(parent, "UPPER", lit, unlit);
      QB = new KPC(parent, "LOWER", lit, unlit);
      baseLit = RK.HB(parent, "BASE_LIT");
      baseUnlit = RK.HB(parent, "BASE_UNLIT");
      baseYellow = RK.HB(parent, "BASE_YELLOW");
      // The base starts in the lit state.
      baseLit.BM(0f);
      baseUnlit.AM(0f);
      baseYellow.AM(0f);
    }

    #endregion

    #region METHODS

    /// <summary>
    /// Animates in the graphics.
    /// </summary>
    public void SB()
    {
      QB.GB();
      RB.GB();
    }

    public void Dispose()
    {
      UJ.AB(QB);
      UJ.AB(RB);
    }

    /// <summary>
    /// Animates the graphic off.
    /// </summary>
    public void TB()
    {
      QB.HB();
      RB.HB();
    }

    /// <summary>
    /// Applies the lit states the last checkpoint status asked for.
    /// </summary>
    public void UB()
    {
      // Only here does the base switch to unlit, and only if the last VB recorded isLit. Without a
      // prior VB call, isLit is false and the bases stay as they are.
      RB.IB();
      QB.IB();
      if (isLit)
      {
        baseLit.AM(0f);
        baseYellow.AM(0f);
        baseUnlit.BM(0f);
      }
    }

    /// <summary>
    /// Sets the next TTT checkpoint status.
    /// </summary>
    /// <param name="paymentDateState">Status of the pay date.</param>
    public void VB(KNC.INC paymentDateState)
    {
      // paymentDateState.BB needs at least two entries: [0] is the upper checkpoint and [1] the
      // lower.
      RB.JB(paymentDateState.BB[0]);
      QB.JB(paymentDateState.BB[1]);
      // Only the lower checkpoint drives the base. The yellow state applies at once, while the lit
      // state waits for UB.
      if (paymentDateState.BB[1].EB)
      {
        baseLit.AM(0f);
        baseUnlit.AM(0f);
        baseYellow.BM(0f);
      }
      // This is overwritten on every call, so UB applies only the latest status.
      isLit = paymentDateState.BB[1].DB;
    }

    #endregion

    #region ATTRIBUTES

    /// <summary>
    /// Local position.
    /// </summary>
    public Vector3 PB { get; protected set; }

    /// <summary>
    /// Lower checkpoint.
    /// </summary>
    public KPC QB { get; private set; }

    /// <summary>
    /// Upper checkpoint.
    /// </summary>
    public KPC RB { get; private set; }

    #endregion

  } // class KnockoutPayLetter
#pragma warning restore 0618

} // namespace

// EOF
