/*
 * Holds one shared scheduler for the rating prompt and decides when RIB.EB(true, b) may be
 * scheduled. NIB keeps the state. The never-ask flag, the versions recorded after rating or
 * emailing, and a threshold compared with JPB.RB.GC are stored in prefs; the timestamp LB lives
 * only in memory. Other code changes this state through the MIB exposed by FB, and IB reads it. IB
 * schedules the prompt with the delay a only when every gate passes and LB was stamped within the
 * last two minutes.
 */
using System;
using CatlikeCoding.TextBox;
using Dalvitro.Unity.TTT.Serializer;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PIB
    {
        private static PIB _instance;
        private readonly NIB _scheduler;
        private readonly MIB _schedulerAdapter;
        private readonly TG _timeout;

        private PIB()
        {
            _timeout = new TG();
            _scheduler = new NIB();
            _schedulerAdapter = new MIB(_scheduler);
        }

        /// <summary>
        /// Acts only on an instance that already exists, so calling it never creates the singleton.
        /// </summary>
        public static void EB()
        {
            if (_instance != null)
            {
                UJ.AB(_instance._timeout);
            }
        }

        public MIB FB
        {
            get { return _schedulerAdapter; }
        }

        public static PIB GB
        {
            // Created lazily on the first read of GB.
            get { return _instance ?? (_instance = new PIB()); }
        }

        public void HB()
        {
            _timeout.EB();
            _scheduler.LB = null;
        }

        /// <summary>
        /// Gates are checked in order: never-ask set, GC not yet past NB, current GNB.RB not above
        /// either recorded version, and LB set. Example: with NB 150, a GC of 150 returns and a GC
        /// of 151 moves on.
        /// </summary>
        public void IB(float a, Action b)
        {
            if (_scheduler.MB)
            {
                return;
            }
            if (_scheduler.NB >= JPB.RB.GC)
            {
                return;
            }
            if (_scheduler.JB >= GNB.RB)
            {
                return;
            }
            if (_scheduler.KB >= GNB.RB)
            {
                return;
            }
            if (_scheduler.LB == null)
            {
                return;
            }
            DateTime utcNow = DateTime.UtcNow;
            TimeSpan? timeSpan = utcNow - _scheduler.LB;
            TimeSpan timeSpan2 = new TimeSpan(0, 2, 0);
            // LB must be at most two minutes old. A stamp 90 seconds old proceeds; one 150 seconds
            // old returns.
            if (timeSpan > timeSpan2)
            {
                return;
            }
            // LB is cleared first, so one stamp schedules at most one prompt. Later IB calls
            // return until MIB.FB or MIB.GB stamps LB again.
            FB.HB();
            _timeout.EB();
            _timeout.DB(a, delegate
            {
                RIB.EB(true, b);
            });
        }

        /// <summary>
        /// Raises the threshold to GC plus a but never lowers it. With GC 100 and a 50, NB becomes
        /// 150 unless it is already above 150.
        /// </summary>
        public void JB(int a)
        {
            int num = JPB.RB.GC + a;
            if (_scheduler.NB > num)
            {
                return;
            }
            _scheduler.NB = num;
        }

        public sealed class MIB
        {
            private readonly NIB _scheduler;

            public MIB(NIB a)
            {
                _scheduler = a;
            }

            /// <summary>
            /// Recording the current GNB.RB makes IB return until GNB.RB is higher than the stored
            /// value.
            /// </summary>
            public void BB()
            {
                _scheduler.JB = GNB.RB;
            }

            public void CB()
            {
                _scheduler.KB = GNB.RB;
            }

            public void DB()
            {
                _scheduler.LB = null;
            }

            public void EB()
            {
                _scheduler.MB = true;
            }

            /// <summary>
            /// FB and GB both stamp LB with the current UTC time, and DB and HB both clear it.
            /// </summary>
            public void FB()
            {
                _scheduler.LB = DateTime.UtcNow;
            }

            public void GB()
            {
                _scheduler.LB = DateTime.UtcNow;
            }

            public void HB()
            {
                _scheduler.LB = null;
            }
        }

        public sealed class NIB
        {
            private readonly KPB _rateAppStorePlayerPrefs;

            private readonly KPB _rateEmailPlayerPrefs;
            private readonly VOB _rateNeverAskPlayerPrefs;

            private readonly DPB _timeLeftPlayerPrefs;

            public NIB()
            {
                WNB prefs = OD.DB<WNB>();
                const string key = "RateUsScheduler.AppStoreOpenedVersion";
                WNB storage = prefs;
                _rateAppStorePlayerPrefs = new KPB(key, null, storage, (string b) => true, (string b) => b);
                _rateEmailPlayerPrefs = new KPB("RateUsScheduler.EmailAppOpenedVersion", null, prefs, (string b) => true,
                    (string b) => b);
                _rateNeverAskPlayerPrefs = new VOB("RateUsScheduler.NeverAskToRate", false, prefs);
                _timeLeftPlayerPrefs = new DPB("RateUsScheduler.NextDisplayInSeconds", 0, prefs, null, null);
            }

            public Version JB
            {
                get { return new Version(_rateAppStorePlayerPrefs.IB ?? "0.0.0.0"); }
                set { _rateAppStorePlayerPrefs.IB = value.ToString(); }
            }

            public Version KB
            {
                get { return new Version(_rateEmailPlayerPrefs.IB ?? "0.0.0.0"); }
                set { _rateEmailPlayerPrefs.IB = value.ToString(); }
            }

            /// <summary>
            /// Not kept in prefs, so it starts null on each run and IB returns until it is stamped.
            /// </summary>
            public DateTime? LB { get; set; }

            public bool MB
            {
                get { return _rateNeverAskPlayerPrefs.DB; }
                set { _rateNeverAskPlayerPrefs.DB = value; }
            }

            public int NB
            {
                get { return _timeLeftPlayerPrefs.JB; }
                set { _timeLeftPlayerPrefs.JB = value; }
            }
        }
    }
}
