/*
 * Builds the text for one knockout date. The constructor stores the date, and BB then adds three
 * rows under the given parent: arena, session coach and session details. Each row is a label drawn
 * with the given material at x 222, plus a value text taken from one of the date's strings.
 */
#region using directives

using UnityEngine;
using Dalvitro.Unity.TTT.DTO;
using Color = UnityEngine.Color;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
#pragma warning disable 0618

/// <summary>
/// Date graphics for a single knockout date.
/// </summary>
public sealed class LPC : JPC
{
    #region FIELDS

    /// <summary>
    /// Set only in the constructor; BB reads its EB, GB and HB strings.
    /// </summary>
    private readonly ZNC date;

    #endregion

    #region CONSTRUCTORS

    /// <summary>
    /// Initializes a new date graphic.
    /// </summary>
    /// <param name="knockoutDate">Knockout date.</param>
    public LPC(ZNC knockoutDate)
    {
      date = knockoutDate;
    }

    #endregion

    #region METHODS

    /// <summary>
    /// Creates the labels of the date.
    /// </summary>
    /// <param name="parent">Graphics parent object.</param>
    /// <param name="material">Label material.</param>
    public void BB(QD parent, Material material)
    {
      CreateArena(parent, material, date.EB);
      CreateSessionCoach(parent, material, date.GB);
      CreateSessionDetails(parent, material, date.HB);
    }

    /// <summary>
    /// Static, so it uses only its arguments: a fixed label and the area string as the value, both
    /// at depth 3.
    /// </summary>
    private static void CreateArena(QD parent, Material material, string area)
    {
      YL.RQ(material, HR.AB, BM.FB, "Arena", UG.CB(new UG(222f, 238f)), null, 3f, parent, 1f, default(YM), 1f);
      VD.LR("ArenaValue", area, XQ.AO.MC, null, parent, UG.CB(new UG(432f, 234f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
    }

    private static void CreateSessionCoach(QD parent, Material material, string coach)
    {
      YL.RQ(material, HR.QB, BM.FB, "SessionCoach", UG.CB(new UG(222f, 184f)), null, 3f, parent, 1f, default(YM), 1f);
      // This value starts at x 478, not at 432 as in the other two rows.
      VD.LR("SessionCoachValue", coach, XQ.AO.RC, null, parent, UG.CB(new UG(478f, 184f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
    }

    private static void CreateSessionDetails(QD parent, Material material, string detail)
    {
      YL.RQ(material, HR.RB, BM.FB, "SessionDetails", UG.CB(new UG(222f, 264f)), null, 3f, parent, 1f, default(YM), 1f);
      // This value passes 13.7 and 0.8 where the other rows pass 10 and 1.
      VD.LR("SessionDetailsValue", detail, XQ.AO.MC, null, parent, UG.CB(new UG(432f, 264f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 13.7f, 0.8f, null, default(CCText.BoundingMode));
    }

    #endregion

  } // class KnockoutDate
#pragma warning restore 0618

} // namespace

// EOF
