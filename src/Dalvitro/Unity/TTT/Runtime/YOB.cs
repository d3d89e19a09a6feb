/*
 * Keeps persisted history flags, dates, counters and version strings, each in its own wrapper
 * under a "History.*" key in one settings store, plus a nested ONB built from the same store.
 * Properties mostly forward straight to the wrappers. The Version properties parse stored strings
 * and fall back to GNB.RB when parsing or storing fails. DC maps an int DetailControl value to a
 * nullable Boolean, and EC compares the stored latest version with GNB.RB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YOB : IDisposable
    {
        readonly VOB boostRefilled;
        readonly VOB clubBinderOpened;
        readonly VOB dontPromptToSignIntoGameService;
        readonly VOB initialRun;
        readonly LIB installationDate;
        readonly DPB detailControl;
        readonly LIB lastGameCenterStateOfWorldReport;
        readonly LIB lastVersionCheck;
        readonly DPB lastQuickTip;
        readonly KPB latestVersion;
        readonly CPB pauseTab;
        readonly DPB runningTime;
        readonly KPB welcomedToVersion;
        readonly VOB youGoldedEverythingDisplayed;
        readonly VOB youWonWorldChampsDisplayed;
        ONB subHistory;

        public YOB(CT aSettings)
        {
            this.boostRefilled = new VOB("History.BoostRefilled", false, aSettings);
            this.clubBinderOpened = new VOB("History.ClubBinderOpened", false, aSettings);
            this.dontPromptToSignIntoGameService = new VOB("History.DontPromptToSignIntoGameService", false, aSettings);
            this.initialRun = new VOB("History.InitialRun", true, aSettings);
            // UtcNow is computed when this object is built and handed over as the default.
            this.installationDate = new LIB("History.InstallationDate", DateTime.UtcNow, aSettings);
            // MinValue as default marks no report as ever having been made.
            this.lastGameCenterStateOfWorldReport = new LIB("History.LastGameCenterStateOfWorldReport", DateTime.MinValue, aSettings);
            this.lastVersionCheck = new LIB("History.LastVersionCheck", DateTime.UtcNow, aSettings);
            this.lastQuickTip = new DPB("History.LastQuickTip", 0, aSettings);
            // Versions are stored as strings; the default is GNB.RB's text, and every string is
            // accepted and kept unchanged.
            this.latestVersion = new KPB("History.LatestVersion", GNB.RB.ToString(), aSettings, aValue => true, aValue => aValue);
            // Stored as the int of a DetailControl value; Unknown as default makes DC return null
            // until it is set.
            this.detailControl = new DPB("History.DetailControl", (int) DetailControl.Unknown, aSettings);
            this.pauseTab = new CPB("History.PauseTab", 0, aSettings);
            this.runningTime = new DPB("History.RunningTime", 0, aSettings);
            // The welcomed version defaults to a fixed version string rather than GNB.RB.
            this.welcomedToVersion = new KPB("History.WelcomedToVersion", new Version("1.0.424.9").ToString(), aSettings, aValue => true, aValue => aValue);
            this.youGoldedEverythingDisplayed = new VOB("History.YouGoldedEverythingDisplayed", false, aSettings);
            this.youWonWorldChampsDisplayed = new VOB("History.YouWonWorldChampsDisplayed", false, aSettings);
            // Set through the private setter; nothing else here replaces it later.
            this.YB = new ONB(aSettings);
        }

        public Boolean UB
        {
            get
            {
                return this.clubBinderOpened.DB;
            }

            set
            {
                this.clubBinderOpened.DB = value;
            }
        }

        public Boolean VB
        {
            get
            {
                return this.dontPromptToSignIntoGameService.DB;
            }

            set
            {
                this.dontPromptToSignIntoGameService.DB = value;
            }
        }

        public Boolean WB
        {
            get
            {
                return this.initialRun.DB;
            }
            set
            {
                this.initialRun.DB = value;
            }
        }

        public Int32 XB
        {
            get
            {
                return this.lastQuickTip.JB;
            }

            set
            {
                this.lastQuickTip.JB = value;
            }
        }

        public ONB YB
        {
            get
            {
                return this.subHistory;
            }

            private set
            {
                this.subHistory = value;
            }
        }

        public DateTime ZB
        {
            get
            {
                return this.installationDate.GB;
            }

            set
            {
                this.installationDate.GB = value;
            }
        }

        public DateTime AC
        {
            get
            {
                return this.lastGameCenterStateOfWorldReport.GB;
            }

            set
            {
                this.lastGameCenterStateOfWorldReport.GB = value;
            }
        }

        public DateTime BC
        {
            get
            {
                return this.lastVersionCheck.GB;
            }

            set
            {
                this.lastVersionCheck.GB = value;
            }
        }

        public Version CC
        {
            get
            {
                try
                {
                    // Any stored text Version cannot parse is passed to LHB.CB, and GNB.RB is
                    // returned instead.
                    return new Version(this.latestVersion.IB);
                }
                catch (Exception aException)
                {
                    LHB.CB(aException);

                    return GNB.RB;
                }
            }

            set
            {
                try
                {
                    // A null value makes ToString throw, so the catch stores GNB.RB's text
                    // instead.
                    this.latestVersion.IB = value.ToString();
                }
                catch (Exception aException)
                {
                    LHB.CB(aException);

                    this.latestVersion.IB = GNB.RB.ToString();
                }
            }
        }

        public Boolean? DC
        {
            get
            {
                // Unknown maps to null and High to true; every other stored int, including Low,
                // reads as false.
                if (this.detailControl.JB == (int) DetailControl.Unknown)
                {
                    return (Boolean?) null;
                }
                else if (this.detailControl.JB == (int) DetailControl.High)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            set
            {
                if (value == null)
                {
                    this.detailControl.JB = (int) DetailControl.Unknown;
                }
                else if (value == true)
                {
                    this.detailControl.JB = (int) DetailControl.High;
                }
                else
                {
                    // False is stored as Low, so reading it back gives false.
                    this.detailControl.JB = (int) DetailControl.Low;
                }
            }
        }

        public Boolean EC
        {
            get
            {
                // True only when the stored latest version is above GNB.RB; with RB 1.2 and stored
                // "1.3" it is true, and unparsable text yields RB, so it is false.
                return GNB.RB < this.CC;
            }
        }

        public TYC FC
        {
            get
            {
                // The stored Int32 is cast to TYC.
                return (TYC) this.pauseTab.GB;
            }

            set
            {
                this.pauseTab.GB = (int) value;
            }
        }

        public Int32 GC
        {
            get
            {
                return this.runningTime.JB;
            }

            set
            {
                this.runningTime.JB = value;
            }
        }

        public Version HC
        {
            get
            {
                // Parses and falls back exactly as CC does, for the welcomed version.
                try
                {
                    return new Version(this.welcomedToVersion.IB);
                }
                catch (Exception aException)
                {
                    LHB.CB(aException);

                    return GNB.RB;
                }
            }

            set
            {
                try
                {
                    this.welcomedToVersion.IB = value.ToString();
                }
                catch (Exception aException)
                {
                    LHB.CB(aException);

                    this.welcomedToVersion.IB = GNB.RB.ToString();
                }
            }
        }

        public Boolean IC
        {
            get
            {
                return this.youGoldedEverythingDisplayed.DB;
            }

            set
            {
                this.youGoldedEverythingDisplayed.DB = value;
            }
        }

        public Boolean JC
        {
            get
            {
                return this.youWonWorldChampsDisplayed.DB;
            }

            set
            {
                this.youWonWorldChampsDisplayed.DB = value;
            }
        }

        public void Dispose()
        {
        }
    }
}
