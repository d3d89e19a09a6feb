/*
 * Wraps a game service (YQD) so that sign-in, views, the game menu and progress reporting run only
 * while the service reports itself available; otherwise the user gets an upgrade dialog. A request
 * that needs a signed-in user stores its continuation in onSignedIn and its fallback in onFailure,
 * and the service's connection events later run and clear one of those slots. Availability is read
 * at construction and rechecked on each BD.AD.DC notification until it turns true. At that point
 * the service is initialized once and the recheck handler is removed. The nested PlayGamesProgress
 * maps local achievement numbers and leaderboard names to service IDs and submits scores and
 * unlocked achievements.
 */
using System;
using Lanrimex.Core.Networking;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Marker attribute whose constructor discards its string argument, so the attribute holds no
    /// value.
    /// </summary>
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }

    /// <summary>
    /// Dispose only detaches the availability recheck; the handlers attached to gameService stay in
    /// place.
    /// </summary>
    public sealed class XQD : VU, IDisposable, UU, RQD
    {
        private readonly YQD gameService;

        private readonly URD servicesUpdater;

        /// <summary>
        /// Only ever changes from false to true, in RecheckAvailability; nothing in this class sets
        /// it back to false.
        /// </summary>
        private bool isAvailable;

        /// <summary>
        /// Guards Initialize so gameService.IE runs at most once per instance.
        /// </summary>
        private bool isInitialized;

        /// <summary>
        /// Single slot: a newer request overwrites a pending callback without invoking it.
        /// </summary>
        private Action onFailure;

        /// <summary>
        /// Invoked and cleared only by OnConnected; failure events leave it in place.
        /// </summary>
        private Action onSignedIn;

        /// <summary>
        /// Handlers are attached before Initialize calls IE, so events the service raises from then
        /// on reach this instance.
        /// </summary>
        public XQD(YQD a, URD b)
        {
            this.gameService = a;
            this.servicesUpdater = b;
            a.EE += new System.Action(this.OnCancelledSignIn);
            a.TD += new System.Action(this.OnConnected);
            a.VD += new System.Action(this.OnDisconnected);
            a.UD += new System.Action(this.OnFailedToConnect);
            a.FE += new System.Action(this.OnFailedToSign);
            a.DE += new System.Action(this.OnServiceClosed);
            a.WD += delegate
            {
                // Relays the service's WD event as a JS message through BD.AD.OC.
                Dalvitro.Unity.TTT.Runtime.BD.AD.OC<JS>(new JS());
            };
            a.ZD += delegate
            {
                // Raises HC with an NRD wrapping the service each time the service raises ZD.
                this.HC(new NRD(a));
            };
            // If the service is already available, Initialize removes this subscription straight
            // away. Removal works with a new delegate because delegates compare equal by target
            // and method.
            Dalvitro.Unity.TTT.Runtime.BD.AD.DC += new System.Action(this.RecheckAvailability);
            this.TB = "Play Games";
            this.isAvailable = a.JE();
            // UB is assigned before Initialize, because OnConnected calls UB.JB.
            this.UB = new XQD.PlayGamesProgress(a);
            if (this.isAvailable)
            {
                this.Initialize();
            }
        }

        /// <summary>
        /// These forwarding events attach subscribers directly to the service's events. HC is the
        /// only event this class raises itself.
        /// </summary>
        public event System.Action FC
        {
            add
            {
                this.gameService.XD += value;
            }

            remove
            {
                this.gameService.XD -= value;
            }
        }

        public event System.Action GC
        {
            add
            {
                this.gameService.YD += value;
            }

            remove
            {
                this.gameService.YD -= value;
            }
        }

        /// <summary>
        /// Starts with an empty handler, so raising it never hits a null delegate.
        /// </summary>
        public event System.Action<INetworkInterface> HC = delegate { };

        public event System.Action IC
        {
            add
            {
                this.gameService.AE += value;
            }

            remove
            {
                this.gameService.AE -= value;
            }
        }

        public event System.Action<string> JC
        {
            add
            {
                this.gameService.BE += value;
            }

            remove
            {
                this.gameService.BE -= value;
            }
        }

        public bool SB
        {
            get
            {
                return false;
            }
        }

        public string TB { get; private set; }

        public YU UB { get; private set; }

        public bool CC
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The JPB.RB.VB flag is set by OnCancelledSignIn and DC and cleared by OnConnected. While
        /// it is set, or while the service is unavailable, a runs at once and no sign-in is
        /// attempted.
        /// </summary>
        public void VB(Action a)
        {
            bool signInDeclined = JPB.RB.VB;
            if (!this.isAvailable || signInDeclined)
            {
                a();
                return;
            }
            // Clears any stored continuation so a connection from this sign-in does not run a
            // stale request. a is given to the MC chain rather than stored in onSignedIn, so
            // OnConnected never runs it.
            this.onSignedIn = null;
            Dalvitro.Unity.TTT.Runtime.MC.EB(new System.Action(this.gameService.OE)).GB(a).FB(null);
        }

        /// <summary>
        /// a is the success path and b the failure path. When the service is unavailable, b runs
        /// after either dialog button.
        /// </summary>
        public void EC(Action a, Action b)
        {
            if (!this.isAvailable)
            {
                this.ShowUpgradeDialog(b);
                return;
            }
            if (this.gameService.KE())
            {
                a();
                return;
            }
            this.onFailure = b;
            // OnConnected runs this, and KE is checked again at that point. A connection that
            // still reports no sign-in therefore falls back to b.
            this.onSignedIn = delegate
            {
                if (this.gameService.KE())
                {
                    a();
                    return;
                }
                b();
            };
            this.gameService.OE();
        }

        /// <summary>
        /// WB, XB, YB and ZB only dispatch; YB and ZB both open the game menu.
        /// </summary>
        public void WB(Action a)
        {
            this.ShowPrimaryView(a);
        }

        public void XB(Action a)
        {
            this.ShowSecondaryView(a);
        }

        public void YB(Action a)
        {
            this.OpenGameMenu(a);
        }

        public void ZB(Action a)
        {
            this.OpenGameMenu(a);
        }

        public void AC(Action a)
        {
        }

        public void Dispose()
        {
            Dalvitro.Unity.TTT.Runtime.BD.AD.DC -= new System.Action(this.RecheckAvailability);
        }

        /// <summary>
        /// Ignores all four callbacks and returns a new JU.
        /// </summary>
        public IU RB(Action<JBB> a, Action b, Action c, Action d)
        {
            return new JU();
        }

        /// <summary>
        /// Returns an ORD built from the second callback only.
        /// </summary>
        public UT BC(Action a, Action b)
        {
            return new ORD(b);
        }

        /// <summary>
        /// KC, LC and MC forward to the service only while it is available and otherwise do
        /// nothing.
        /// </summary>
        public void KC()
        {
            if (!this.isAvailable)
            {
                return;
            }
            this.gameService.LE();
        }

        public void LC()
        {
            if (!this.isAvailable)
            {
                return;
            }
            this.gameService.ME();
        }

        public void MC()
        {
            if (!this.isAvailable)
            {
                return;
            }
            this.gameService.PE();
        }

        /// <summary>
        /// When the service is available, this sets the same flag as OnCancelledSignIn, so later VB
        /// calls skip sign-in, and then calls RE.
        /// </summary>
        public void DC()
        {
            if (!this.isAvailable)
            {
                // Any pending failure callback from an earlier request is run and cleared.
                this.InvokeAndClear(ref this.onFailure);
                return;
            }
            LHB.KHB.IB();
            JPB.RB.VB = true;
            this.gameService.RE();
        }

        /// <summary>
        /// Unlike the neighbouring forwarders, this calls TE without checking availability.
        /// </summary>
        public void NC()
        {
            this.gameService.TE();
        }

        /// <summary>
        /// a serves only as the failure callback; when the view opens, nothing calls it.
        /// </summary>
        private void ShowPrimaryView(Action a)
        {
            if (!this.isAvailable)
            {
                this.ShowUpgradeDialog(a);
                return;
            }
            LHB.IHB.TGB.AB();
            this.onFailure = a;
            // The view opens through RunWhenSignedIn after a 0.5 delay from NJ.AB. A sign-in
            // failure then reaches a through onFailure.
            NJ.AB(0.5f).BB(new System.Action(this.OpenPrimaryView));
        }

        private void ShowSecondaryView(Action a)
        {
            if (!this.isAvailable)
            {
                this.ShowUpgradeDialog(a);
                return;
            }
            LHB.IHB.TGB.BB();
            this.onFailure = a;
            NJ.AB(0.5f).BB(new System.Action(this.OpenSecondaryView));
        }

        /// <summary>
        /// a is passed into the menu and is also the fallback when sign-in fails.
        /// </summary>
        private void OpenGameMenu(Action a)
        {
            if (!this.isAvailable)
            {
                this.ShowUpgradeDialog(a);
                return;
            }
            Action openMenu = delegate
            {
                // The menu receives the service's HE result, this instance and the two view
                // openers, so it can open either view directly.
                CRD menu = new CRD(this.gameService.HE(), this, new System.Action<System.Action>(this.ShowSecondaryView), new System.Action<System.Action>(this.ShowPrimaryView), a);
                // Runs menu.GB, waits 0.1 through the MC chain, then runs menu.HB.
                Dalvitro.Unity.TTT.Runtime.MC.EB(new System.Action(menu.GB)).HB(0.1f).GB(new System.Action(menu.HB)).FB(null);
            };
            if (this.gameService.KE())
            {
                openMenu();
                return;
            }
            this.onSignedIn = openMenu;
            this.onFailure = a;
            // The menu waits in onSignedIn while sign-in starts after a 0.8 delay.
            Dalvitro.Unity.TTT.Runtime.MC.CB(0.8f).GB(new System.Action(this.gameService.OE)).FB(null);
        }

        /// <summary>
        /// ShowPrimaryView and ShowSecondaryView check availability first, and isAvailable never
        /// reverts. For those callers the first return is therefore never reached.
        /// </summary>
        private void RunWhenSignedIn(Action a)
        {
            if (!this.isAvailable)
            {
                return;
            }
            if (this.gameService.KE())
            {
                a();
                return;
            }
            // The stored continuation replaces whatever onSignedIn held, while onFailure keeps the
            // caller's fallback.
            LHB.IHB.TGB.CB();
            this.onSignedIn = a;
            this.gameService.OE();
        }

        /// <summary>
        /// a runs whichever button is chosen, after a 0.9 delay. On acceptance, servicesUpdater.MB
        /// follows it.
        /// </summary>
        private void ShowUpgradeDialog(Action a)
        {
            string key = "UpgradeRequired";
            string title = "Upgrade Required";
            string message = "You need to upgrade your \nGoogle Play Services app.\n\nDo you want to upgrade now?";
            int buttonsUsed = 14;
            DND.TX(key, title, message, 12, delegate
            {
                NJ.AB(0.9f).BB(delegate
                {
                    a();
                    this.servicesUpdater.MB();
                });
            }, delegate
            {
                NJ.AB(0.9f).BB(a);
            }, null, true, true, buttonsUsed, GND.Error);
        }

        /// <summary>
        /// The slot is copied and nulled before invoking. A callback can therefore store a new
        /// request in the same slot without it being wiped, and a re-entrant event will not run the
        /// old callback twice.
        /// </summary>
        private void InvokeAndClear(ref Action a)
        {
            Action callback = a;
            a = null;
            HG.BB(callback);
        }

        /// <summary>
        /// Once the service is initialized, the availability recheck is no longer needed, so it is
        /// detached here.
        /// </summary>
        private void Initialize()
        {
            if (this.isInitialized)
            {
                return;
            }
            this.isInitialized = true;
            Dalvitro.Unity.TTT.Runtime.BD.AD.DC -= new System.Action(this.RecheckAvailability);
            this.gameService.IE();
        }

        /// <summary>
        /// Example: JE returns false at construction and true later. The next DC notification sets
        /// isAvailable, and Initialize then detaches this handler and calls IE once. Further
        /// notifications no longer arrive.
        /// </summary>
        private void RecheckAvailability()
        {
            if (this.isAvailable)
            {
                return;
            }
            this.isAvailable = this.gameService.JE();
            if (!this.isAvailable)
            {
                return;
            }
            this.Initialize();
        }

        private void OnCancelledSignIn()
        {
            TL.IB("GameService: OnCancelledSignIn", new object[0]);
            LHB.KHB.IB();
            // Setting the flag makes later VB calls skip automatic sign-in until a connection
            // clears it.
            JPB.RB.VB = true;
            this.InvokeAndClear(ref this.onFailure);
        }

        /// <summary>
        /// Order: the flag is cleared, progress is pushed through UB.JB, the pending continuation
        /// runs, and an IS message is broadcast.
        /// </summary>
        private void OnConnected()
        {
            TL.IB("GameService: OnConnected", new object[0]);
            LHB.KHB.HB();
            JPB.RB.VB = false;
            this.UB.JB();
            this.InvokeAndClear(ref this.onSignedIn);
            Dalvitro.Unity.TTT.Runtime.BD.AD.OC<IS>(new IS());
        }

        /// <summary>
        /// The disconnect and both failure handlers log, call LHB.KHB.IB and run the pending
        /// fallback; OnServiceClosed only runs the fallback.
        /// </summary>
        private void OnDisconnected()
        {
            TL.IB("GameService: OnDisconnected", new object[0]);
            LHB.KHB.IB();
            this.InvokeAndClear(ref this.onFailure);
        }

        private void OnFailedToConnect()
        {
            TL.IB("GameService: OnFailedToConnect", new object[0]);
            LHB.KHB.IB();
            this.InvokeAndClear(ref this.onFailure);
        }

        private void OnFailedToSign()
        {
            TL.IB("GameService: OnFailedToSign", new object[0]);
            LHB.KHB.IB();
            this.InvokeAndClear(ref this.onFailure);
        }

        private void OnServiceClosed()
        {
            this.InvokeAndClear(ref this.onFailure);
        }

        /// <summary>
        /// Both view openers defer the service's view call (ND or OD) until sign-in succeeds.
        /// </summary>
        private void OpenPrimaryView()
        {
            this.RunWhenSignedIn(new System.Action(this.gameService.ND));
        }

        private void OpenSecondaryView()
        {
            this.RunWhenSignedIn(new System.Action(this.gameService.OD));
        }

        /// <summary>
        /// Checks the service's JE on every call instead of using the outer isAvailable field, so
        /// it also works on instances that were never initialized.
        /// </summary>
        private sealed class PlayGamesProgress : YU
        {
            private readonly YQD gameService;

            public PlayGamesProgress(YQD a)
            {
                this.gameService = a;
            }

            private bool IsUnavailable
            {
                get
                {
                    return !this.gameService.JE();
                }
            }

            /// <summary>
            /// An unmapped number produces an empty ID, which is still passed to QD.
            /// </summary>
            public void FB(int a)
            {
                if (this.IsUnavailable)
                {
                    return;
                }
                string achievementId = this.GetAchievementId(a);
                this.gameService.QD(achievementId);
            }

            /// <summary>
            /// An unknown leaderboard name produces an empty ID, which is still submitted to SD.
            /// </summary>
            public void GB(string a, int b)
            {
                if (this.IsUnavailable)
                {
                    return;
                }
                string leaderboardId = this.GetLeaderboardId(a);
                this.gameService.SD(leaderboardId, b);
            }

            public void HB(uint a)
            {
                if (this.IsUnavailable)
                {
                    return;
                }
                // The uint is cast to int; in an unchecked context, 3,000,000,000 becomes
                // -1,294,967,296.
                this.GB("Prestige", (int)a);
            }

            public void IB(int a)
            {
                if (this.IsUnavailable)
                {
                    return;
                }
                this.GB("Reputation", a);
            }

            /// <summary>
            /// Throttled by GNB.HB minutes. For example, if HB is 60 and the last sync was 30
            /// minutes ago, it returns without sending anything.
            /// </summary>
            public void JB()
            {
                if (this.IsUnavailable)
                {
                    return;
                }
                DateTime lastSync = JPB.RB.AC;
                if (DateTime.UtcNow - lastSync < TimeSpan.FromMinutes((double)GNB.HB))
                {
                    return;
                }
                if (!this.gameService.KE())
                {
                    return;
                }
                // The timestamp is written before any submission, so the throttle window restarts
                // even when no achievement qualifies.
                JPB.RB.AC = DateTime.UtcNow;
                // Reputation is always posted once the throttle and sign-in checks pass, before
                // achievements are collected.
                this.IB(JPB.QB.AC);
                IEnumerable<POB> progressItems = JPB.QB.BC.SD();
                // Only items whose XE is true are sent, each mapped through its WE number.
                POB[] array = progressItems.Where(p => p.XE).ToArray<POB>();
                if (array.Length == 0)
                {
                    return;
                }
                string[] achievementIds = (from a in array
                                           select this.ToAchievementId(a)).ToArray<string>();
                // All qualifying achievements are sent in one RD call; an empty set skips the
                // call.
                this.gameService.RD(achievementIds);
            }

            /// <summary>
            /// Every value from 0 through 36 maps to its own ID whatever the order of the cases;
            /// anything else, such as -1 or 37, yields an empty string.
            /// </summary>
            private string GetAchievementId(int a)
            {
                string result;
                switch (a)
                {
                    case 0:
                        result = "ACHIEVEMENT_ID_0";
                        break;
                    case 1:
                        result = "ACHIEVEMENT_ID_1";
                        break;
                    case 2:
                        result = "ACHIEVEMENT_ID_2";
                        break;
                    case 3:
                        result = "ACHIEVEMENT_ID_3";
                        break;
                    case 4:
                        result = "ACHIEVEMENT_ID_4";
                        break;
                    case 5:
                        result = "ACHIEVEMENT_ID_5";
                        break;
                    case 6:
                        result = "ACHIEVEMENT_ID_6";
                        break;
                    case 7:
                        result = "ACHIEVEMENT_ID_7";
                        break;
                    case 8:
                        result = "ACHIEVEMENT_ID_8";
                        break;
                    case 9:
                        result = "ACHIEVEMENT_ID_9";
                        break;
                    case 10:
                        result = "ACHIEVEMENT_ID_10";
                        break;
                    case 11:
                        result = "ACHIEVEMENT_ID_11";
                        break;
                    case 12:
                        result = "ACHIEVEMENT_ID_12";
                        break;
                    case 27:
                        result = "ACHIEVEMENT_ID_27";
                        break;
                    case 28:
                        result = "ACHIEVEMENT_ID_28";
                        break;
                    case 29:
                        result = "ACHIEVEMENT_ID_29";
                        break;
                    case 30:
                        result = "ACHIEVEMENT_ID_30";
                        break;
                    case 31:
                        result = "ACHIEVEMENT_ID_31";
                        break;
                    case 34:
                        result = "ACHIEVEMENT_ID_34";
                        break;
                    case 13:
                        result = "ACHIEVEMENT_ID_13";
                        break;
                    case 14:
                        result = "ACHIEVEMENT_ID_14";
                        break;
                    case 15:
                        result = "ACHIEVEMENT_ID_15";
                        break;
                    case 16:
                        result = "ACHIEVEMENT_ID_16";
                        break;
                    case 17:
                        result = "ACHIEVEMENT_ID_17";
                        break;
                    case 32:
                        result = "ACHIEVEMENT_ID_32";
                        break;
                    case 35:
                        result = "ACHIEVEMENT_ID_35";
                        break;
                    case 18:
                        result = "ACHIEVEMENT_ID_18";
                        break;
                    case 19:
                        result = "ACHIEVEMENT_ID_19";
                        break;
                    case 20:
                        result = "ACHIEVEMENT_ID_20";
                        break;
                    case 21:
                        result = "ACHIEVEMENT_ID_21";
                        break;
                    case 22:
                        result = "ACHIEVEMENT_ID_22";
                        break;
                    case 23:
                        result = "ACHIEVEMENT_ID_23";
                        break;
                    case 24:
                        result = "ACHIEVEMENT_ID_24";
                        break;
                    case 25:
                        result = "ACHIEVEMENT_ID_25";
                        break;
                    case 26:
                        result = "ACHIEVEMENT_ID_26";
                        break;
                    case 33:
                        result = "ACHIEVEMENT_ID_33";
                        break;
                    case 36:
                        result = "ACHIEVEMENT_ID_36";
                        break;
                    default:
                        result = string.Empty;
                        break;
                }
                return result;
            }

            /// <summary>
            /// Matching is exact and case-sensitive across 16 names, so "prestige" yields an empty
            /// string.
            /// </summary>
            private string GetLeaderboardId(string a)
            {
                string result;
                switch (a)
                {
                    case "Reputation":
                        result = "LEADERBOARD_ID_REPUTATION";
                        break;
                    case "AZ1":
                        result = "LEADERBOARD_ID_AZ1";
                        break;
                    case "AZ2":
                        result = "LEADERBOARD_ID_AZ2";
                        break;
                    case "HT1_HS":
                        result = "LEADERBOARD_ID_HT1_HS";
                        break;
                    case "HT1_MM":
                        result = "LEADERBOARD_ID_HT1_MM";
                        break;
                    case "HT2_HS":
                        result = "LEADERBOARD_ID_HT2_HS";
                        break;
                    case "HT2_MM":
                        result = "LEADERBOARD_ID_HT2_MM";
                        break;
                    case "LH1":
                        result = "LEADERBOARD_ID_LH1";
                        break;
                    case "LH2":
                        result = "LEADERBOARD_ID_LH2";
                        break;
                    case "MR1":
                        result = "LEADERBOARD_ID_MR1";
                        break;
                    case "MR2":
                        result = "LEADERBOARD_ID_MR2";
                        break;
                    case "SK1":
                        result = "LEADERBOARD_ID_SK1";
                        break;
                    case "SK2":
                        result = "LEADERBOARD_ID_SK2";
                        break;
                    case "SQ1":
                        result = "LEADERBOARD_ID_SQ1";
                        break;
                    case "SQ2":
                        result = "LEADERBOARD_ID_SQ2";
                        break;
                    case "Prestige":
                        result = "LEADERBOARD_ID_PRESTIGE";
                        break;
                    default:
                        result = string.Empty;
                        break;
                }
                return result;
            }

            private string ToAchievementId(POB a)
            {
                return this.GetAchievementId(a.WE);
            }
        }
    }
}
