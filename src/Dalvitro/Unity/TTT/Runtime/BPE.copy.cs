/*
 * Builds a leaderboard object from an ordered sequence, with one instantiated copy of p's TL per
 * item, and pairs it with a second object that FB later sets up. GB and HB build it the same way.
 * They differ only in the title and in whether each entry gets the shared string r or the item's
 * own FB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System.Collections.Generic;
  using UnityEngine;

  public sealed class BPE : YOE {
    private readonly QD m_connectLeaderboardGO;
    private readonly KI m_titleLeaderboardGO;
    private readonly Vector3 m_neutralPosition;
    private readonly bool m_playIntro;
    private BPE(KI i, QD n, bool o, Vector3 p) {
      m_titleLeaderboardGO = i;
      m_connectLeaderboardGO = n;
      m_playIntro = o;
      m_neutralPosition = p;
    }
    public static YOE GB(ZQE i, QD n, QD o, QD p, IEnumerable<int> q, string r) {
      // Entry n takes HB(n) and IB(n) but GB(n + 1), because index rises before GB is called, so
      // the first item gets HB(0), IB(0) and GB(1).
      var index = 0;
      var leaderboard = new KI(@"Event Leaderboard", default(XK?), UG.CB(new UG(0f, 0f)), n, null, 0f);
      YRF.AB(q, a => {
        // The cast requires p to be a PD, and every entry is a separate instance of its TL.
        QD entry = new KN(UnityEngine.Object.Instantiate(((PD)p).TL));
        var position = i.HB(index);
        var caption = i.IB(index);
        index++;
        CPE.AB(leaderboard, entry, position, r, i.GB(index), caption);
      });
      // get_FB() becomes m_playIntro and get_EB() the position that FB applies.
      return new BPE(leaderboard, o, i.get_FB(), i.get_EB());
    }
    public static YOE HB(ZQE i, QD n, QD o, QD p, IEnumerable<OFB> q) {
      var index = 0;
      var leaderboard = new KI(@"Group Leaderboard", default(XK?), UG.CB(new UG(0f, 0f)), n, null, 0f);
      YRF.AB(q, a => {
        QD entry = new KN(UnityEngine.Object.Instantiate(((PD)p).TL));
        var position = i.HB(index);
        var caption = i.IB(index);
        index++;
        CPE.BB(leaderboard, entry, position, a.FB, i.GB(index), caption);
      });
      return new BPE(leaderboard, o, i.get_FB(), i.get_EB());
    }
    public void EB() {
      ((SD)m_titleLeaderboardGO).WL = false;
    }
    public void FB() {
      // YL moves to m_neutralPosition only when m_playIntro is true, while WL takes the value of
      // m_playIntro in both cases.
      if(m_playIntro) {
        m_connectLeaderboardGO.YL = m_neutralPosition;
      }
      m_connectLeaderboardGO.WL = m_playIntro;
      ((SD)m_titleLeaderboardGO).WL = true;
    }
  }
}
