/*
 * Adds three label and value rows under a parent object: arena, challenger and challenge. The
 * labels come from the URE texts and the values from the SMC fields DB, FB and EB, placed at fixed
 * coordinates.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using UnityEngine;

  public sealed class GNE : FNC {
    private readonly SMC m_pointsTVC;
    private readonly URE m_connectRunningGDO;
    public GNE(SMC i, URE n) {
      m_pointsTVC = i;
      m_connectRunningGDO = n;
    }
    private void CreateArena(QD parent, string value) {
      // The label sits at x 231 in the grey 8f9fad color and the value at x 362 on the same row,
      // giving two aligned columns.
      VD.TR(@"Arena", m_connectRunningGDO.get_AB().get_LB(), XQ.YN.OC, VJ.EB(@"8f9fad"), parent, UG.CB(new UG(231f, 234f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
      VD.TR(@"ArenaValue", value, XQ.YN.OC, null, parent, UG.CB(new UG(362f, 234f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
    }
    private void CreateChallenge(QD parent, string value) {
      VD.TR(@"Challenge", m_connectRunningGDO.get_BB().get_LB(), XQ.YN.OC, VJ.EB(@"8f9fad"), parent, UG.CB(new UG(231f, 268f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
      VD.TR(@"ChallengeValue", value, XQ.YN.OC, null, parent, UG.CB(new UG(362f, 268f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
    }
    private void CreateChallenger(QD parent, string value) {
      // The challenger row uses the NB(0.6f) font for its label and TC for its value. It sits at y
      // 185 above the other rows, with the value further right at x 430 and one unit higher.
      VD.TR(@"Challenger", m_connectRunningGDO.get_CB().get_LB(), XQ.YN.NB(0.6f, null), null, parent, UG.CB(new UG(231f, 185f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
      VD.TR(@"ChallengerValue", value, XQ.YN.TC, null, parent, UG.CB(new UG(430f, 184f)), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
    }
    /// <summary>
    /// Every row has absolute coordinates, so the call order only decides creation order, not
    /// layout.
    /// </summary>
    public void CB(QD i, Material n) {
      CreateArena(i, m_pointsTVC.DB);
      CreateChallenger(i, m_pointsTVC.FB);
      CreateChallenge(i, m_pointsTVC.EB);
    }
  }
}
