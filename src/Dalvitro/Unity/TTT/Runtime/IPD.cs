/*
 * Builds the club-card figure with KutoClub as its casting state and JH.FM set to 0.8 on each
 * axis. It calls RM on the crown, both lanyards, the ball, the gold tooth, both trophy parts and
 * all three medals, so it creates no materials and needs no ZM override.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IPD : HPD
    {
        public IPD(string gameObjectName, ushort localisationIndex) : base(gameObjectName, localisationIndex, GPD.KutoClub)
        {
            JH.FM = new Vector3(0.8f, 0.8f, 0.8f);

            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").RM();
            JH.HB("ACCESSORIES/lanyardFirst").RM();
            JH.HB("ACCESSORIES/lanyardSecond").RM();
            JH.HB("ballAnim/BALL").RM();
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").RM();
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase").RM();
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop").RM();
            JH.HB("medalClubSecond_ROTATE/medalClubSecond").RM();
            JH.HB("medalsFirst_ROTATE/medalClubFirst").RM();
            JH.HB("medalsFirst_ROTATE/medalNational").RM();
        }
    }
}
