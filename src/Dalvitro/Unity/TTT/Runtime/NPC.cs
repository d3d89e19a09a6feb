#region using directives

using UnityEngine;
using Lanrimex.Core;
using Dalvitro.Unity.TTT.DTO;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
#pragma warning disable 0618

/// <summary>
/// TTT pay letter for the combined knockout.
/// </summary>
public sealed class NPC : MPC
{
    #region CONSTRUCTORS

    /// <summary>
    /// Private, so instances come only from WB or XB and PB is always set.
    /// </summary>
    private NPC(
      QD parent,
      SM lit,
      SM unlit)
      : base(parent, lit, unlit)
    {
    }

    #endregion

    #region METHODS

    /// <summary>
    /// Creates a combined pay letter placed relative to its parent.
    /// </summary>
    /// <param name="parent">Parent object.</param>
    /// <param name="lit">Material for lit surfaces.</param>
    /// <param name="unlit">Material for unlit surfaces.</param>
    public static NPC WB(
      QD parent,
      SM lit,
      SM unlit)
    {
      var letter = new NPC(parent, lit, unlit);

      // Three offsets, -112, +413 and -167, are applied to parent.KL in turn through LK.HB, IB and
      // JB.
      letter.PB = LK.JB(
        LK.IB(
          LK.HB(parent.KL, x => x - 112f),
          x => x + 413f),
        x => x - 167f);

      return letter;
    }

    /// <summary>
    /// Creates a combined pay letter with a second offset relative to its parent.
    /// </summary>
    /// <param name="parent">Parent object.</param>
    /// <param name="lit">Material for lit surfaces.</param>
    /// <param name="unlit">Material for unlit surfaces.</param>
    public static NPC XB(
      QD parent,
      SM lit,
      SM unlit)
    {
      var letter = new NPC(parent, lit, unlit);

      // There is no LK.HB step here, so that part of parent.KL carries over unchanged. Only +365
      // and +69 are applied.
      letter.PB = LK.JB(
        LK.IB(
          parent.KL,
          x => x + 365f),
        x => x + 69f);
      return letter;
    }

    #endregion

  } // class CombinedKnockoutPayLetter

#pragma warning restore 0618

} // namespace

// EOF
