/*
 * Adds four label and value rows under a parent object: arena, event type, game style and special
 * guest. The labels come from the URE texts and the values from the TMC fields EB, FB, GB and HB.
 * Layout matches GNE, but the value column sits further right.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using UnityEngine;

  public sealed class INQ : FNC {
    private readonly TMC m_pointsTVC;
    private readonly URE m_connectRunningGDO;
    public INQ(TMC i, URE n) {
      m_pointsTVC = i;
      m_connectRunningGDO = n;
    }
    private void CreateArena(QD parent, string value) {
      // Labels stay at x 231 while values start at x 442. The three plain rows sit at y 234, 266
      // and 296.
      VD.TR(@"Arena", m_connectRunningGDO.get_AB().get_LB(), XQ.YN.OC, VJ.EB(@"8f9fad"), parent, UG.CB(new UG(231f, 234f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
      VD.TR(@"ArenaValue", value, XQ.YN.OC, null, parent, UG.CB(new UG(442f, 234f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
    }
    private void CreateEventType(QD parent, string value) {
      VD.TR(@"EventType", m_connectRunningGDO.get_DB().get_LB(), XQ.YN.OC, VJ.EB(@"8f9fad"), parent, UG.CB(new UG(231f, 266f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
      VD.TR(@"EventTypeValue", value, XQ.YN.OC, null, parent, UG.CB(new UG(442f, 266f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
    }
    private void CreateGameStyle(QD parent, string value) {
      VD.TR(@"GameStyle", m_connectRunningGDO.get_EB().get_LB(), XQ.YN.OC, VJ.EB(@"8f9fad"), parent, UG.CB(new UG(231f, 296f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
      VD.TR(@"GameStyleValue", value, XQ.YN.OC, null, parent, UG.CB(new UG(442f, 296f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
    }
    private void CreateSpecialGuest(QD parent, string value) {
      // The special guest row uses the NB(0.6f) font for its label and TC for its value. It sits
      // at y 185, above the other three rows, and its value is placed at x 478 and one unit
      // higher.
      VD.TR(@"SpecialGuest", m_connectRunningGDO.get_IB().get_LB(), XQ.YN.NB(0.6f, null), null, parent, UG.CB(new UG(231f, 185f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
      VD.TR(@"SpecialGuestValue", value, XQ.YN.TC, null, parent, UG.CB(new UG(478f, 184f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
    }
    /// <summary>
    /// Positions are fixed, so this call order decides only creation order, not where rows appear.
    /// </summary>
    public void CB(QD i, Material n) {
      CreateArena(i, m_pointsTVC.EB);
      CreateEventType(i, m_pointsTVC.FB);
      CreateGameStyle(i, m_pointsTVC.GB);
      CreateSpecialGuest(i, m_pointsTVC.HB);
    }
  }
}
