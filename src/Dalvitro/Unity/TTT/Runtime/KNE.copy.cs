/*
 * Builds three label-and-value text rows (arena, session coach and session details) under a given
 * parent. Each label's text comes from the URE passed second, and each value's text from the DB,
 * EB and FB fields of the UMC passed first. CB creates the rows in that order. Every label starts
 * at x 231, and its value sits further right.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using UnityEngine;

  /// <summary>
  /// Detail rows for a coaching session: arena, session coach and session details.
  /// </summary>
  public sealed class KNQ : FNC {
    /// <summary>
    /// Source of the value strings; its fields are read on every CB call, not stored at
    /// construction.
    /// </summary>
    private readonly UMC m_pointsTVC;
    /// <summary>
    /// Source of the label strings, read through get_AB, get_GB and get_HB.
    /// </summary>
    private readonly URE m_connectRunningGDO;
    public KNQ(UMC i, URE n) {
      m_pointsTVC = i;
      m_connectRunningGDO = n;
    }
    private void CreateArena(QD parent, string value) {
      VD.TR(@"Arena", m_connectRunningGDO.get_AB().get_LB(), XQ.YN.OC, VJ.EB(@"8f9fad"), parent, UG.CB(new UG(231f, 234f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
      VD.TR(@"ArenaValue", value, XQ.YN.OC, null, parent, UG.CB(new UG(432f, 234f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
    }
    private void CreateSessionCoach(QD parent, string value) {
      // Unlike the other two labels, this one uses the NB(0.6f) style and passes no 8f9fad colour.
      VD.TR(@"SessionCoach", m_connectRunningGDO.get_GB().get_LB(), XQ.YN.NB(0.6f, null), null, parent, UG.CB(new UG(231f, 185f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
      // The value sits at x 478 rather than 432, and at y 184 against the label's 185.
      VD.TR(@"SessionCoachValue", value, XQ.YN.TC, null, parent, UG.CB(new UG(478f, 184f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
    }
    private void CreateSessionDetails(QD parent, string value) {
      VD.TR(@"SessionDetails", m_connectRunningGDO.get_HB().get_LB(), XQ.YN.OC, VJ.EB(@"8f9fad"), parent, UG.CB(new UG(231f, 266f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
      // The details value uses width 13.7 and scale 0.8 instead of 10 and 1, so longer text fits
      // on the panel.
      VD.TR(@"SessionDetailsValue", value, XQ.YN.OC, null, parent, UG.CB(new UG(432f, 266f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 13.7f, 0.8f, null, default(CCText.BoundingMode));
    }
    /// <summary>
    /// The material argument is not used here.
    /// </summary>
    public void CB(QD i, Material n) {
      CreateArena(i, m_pointsTVC.DB);
      CreateSessionCoach(i, m_pointsTVC.EB);
      CreateSessionDetails(i, m_pointsTVC.FB);
    }
  }
}
