/*
 * Pairs one HPD figure with a KPD performer and turns each scene step into calls on both. The
 * factories PB, QB and RB give the same tween, or a default from OL, to the performer's LB and the
 * figure's QB, then label the figure. Most step methods call Performer.MB and then one figure
 * action; NB instead calls Performer.NB and stops the figure with DP.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MPD : MDB
    {
        public static string AB;
        public static string BB;
        public static string CB;

        private readonly Action SuccessCallback;
        private readonly HPD Kuto;
        private readonly Action FailCallback;
        private readonly KPD Performer;

        private MPD(HPD item, KPD entry, Action successCallback, Action failCallback)
        {
            Kuto = item;
            Performer = entry;
            SuccessCallback = successCallback;
            FailCallback = failCallback;
        }

        private MPD(HPD item, KPD entry)
        {
            Kuto = item;
            Performer = entry;
        }

        /// <summary>
        /// Center variant, with default tween OL.BB and no callbacks, so HB and MB pass null to
        /// ZF.BB.
        /// </summary>
        public static MPD PB(HPD item, KPD entry, KJ runAwayTween = null)
        {
            entry.LB(runAwayTween ?? OL.BB);

            item.QB(runAwayTween ?? OL.BB, true);
            item.AM = "Kuto Center";

            return new MPD(item, entry);
        }

        /// <summary>
        /// Left variant, with default OL.AB: success plays fight-right via IY, and failure plays
        /// quit-left via NY.
        /// </summary>
        public static MPD QB(HPD item, KPD entry, KJ runAwayTween = null)
        {
            entry.LB(runAwayTween ?? OL.AB);

            item.QB(runAwayTween ?? OL.AB, true);
            item.AM = "Kuto Left";

            return new MPD(item, entry, item.IY, item.NY);
        }

        /// <summary>
        /// Right variant, with the same default OL.BB as center: success plays fight-left via HY,
        /// and failure plays quit-right via OY.
        /// </summary>
        public static MPD RB(HPD item, KPD entry, KJ runAwayTween = null)
        {
            entry.LB(runAwayTween ?? OL.BB);

            item.QB(runAwayTween ?? OL.BB, true);
            item.AM = "Kuto Right";

            return new MPD(item, entry, item.HY, item.OY);
        }

        public void SB()
        {
            Performer.IB();
        }

        /// <summary>
        /// The stored callback goes to ZF.BB instead of being invoked here.
        /// </summary>
        public void HB()
        {
            Performer.MB();
            ZF.BB(SuccessCallback);
        }

        public void IB()
        {
            Performer.MB();
            Kuto.RM();
        }

        public void JB()
        {
            Performer.MB();
            Kuto.KY();
        }

        public void KB()
        {
            Performer.MB();
            Kuto.LY();
        }

        public void LB()
        {
            Performer.MB();
            Kuto.MY();
        }

        public void MB()
        {
            Performer.MB();
            ZF.BB(FailCallback);
        }

        public void NB()
        {
            Performer.NB();
            Kuto.DP();
        }

        public void OB()
        {
            Performer.MB();
            Kuto.RY();
        }
    }
}
