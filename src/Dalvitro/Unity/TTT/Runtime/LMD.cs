/*
 * The fallback character from KMD.LR, with KutoClub as its default animation. It is drawn at 0.8
 * scale on every axis and calls KM(0) on ten named parts: the crown, both lanyards, the ball, the
 * gold tooth, both trophy pieces and three medals.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class LMD : KMD
  {
    public LMD(string name, ushort test)
      : base(name, test, JMD.KutoClub)
    {
      OH.YL = new Vector3(0.8f, 0.8f, 0.8f);
      RK.HB(OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").KM(0.0f);
      RK.HB(OH, "ACCESSORIES/lanyardFirst").KM(0.0f);
      RK.HB(OH, "ACCESSORIES/lanyardSecond").KM(0.0f);
      RK.HB(OH, "ballAnim/BALL").KM(0.0f);
      RK.HB(OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").KM(0.0f);
      RK.HB(OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase").KM(0.0f);
      RK.HB(OH, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop").KM(0.0f);
      RK.HB(OH, "medalClubSecond_ROTATE/medalClubSecond").KM(0.0f);
      RK.HB(OH, "medalsFirst_ROTATE/medalClubFirst").KM(0.0f);
      RK.HB(OH, "medalsFirst_ROTATE/medalNational").KM(0.0f);
    }
  }
}
