/*
 * Stores one-off flags, timestamps, counters and strings about past app use. Each value lives in a
 * typed datum bound to a shared IDataStore under a "History."-prefixed key with its own default.
 * The constructor builds every datum from the store it is given, and the public properties read or
 * write the matching datum's Value, so callers never touch the store directly. Three properties
 * translate between stored and visible forms: Licensed maps integer codes to a nullable bool,
 * NewsUrl maps the text "null" to null, and WelcomedToVersion parses stored text into a Version.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data.Datums;

namespace Dalvitro.Unity.TTT.Data
{
	public class History : IDisposable
	{
		/// <summary>
		/// Every field is readonly and assigned once in the constructor, so state changes go
		/// through each datum's Value rather than by replacing the datum.
		/// </summary>
		private readonly BoolDatum agreedToPrivacyPolicy;
		private readonly BoolDatum boostRefilled;
		private readonly BoolDatum clubBinderOpened;
		private readonly BoolDatum dartsOfFuryAcknowledged;
		private readonly BoolDatum dartsOfFuryShown;
		private readonly BoolDatum displayForum;
		private readonly BoolDatum dontPromptToSignIntoGameService;
		private readonly  BoolDatum initialRun;
		private readonly  BoolDatum oldInitialRun;
		private readonly DateTimeDatum installationDate;
		private readonly DateTimeDatum lastForumCheck;
		private readonly DateTimeDatum lastGameCenterStateOfWorldReport;
		private readonly IntDatum lastQuickTip;
		private readonly DateTimeDatum lastNewsCheck;
		private readonly DateTimeDatum lastDartsOfFuryAdShown;
		/// <summary>
		/// Holds an integer code instead of a bool; Licensed maps it to three states: null, true
		/// and false.
		/// </summary>
		private readonly IntDatum licensed;
		private readonly StringDatum newsUrl;
		private readonly EnumDatum pauseTab;
		private readonly IntDatum runningTime;
		private readonly BoolDatum shownTargetedAdsConsentPrompt;
		private readonly StringDatum welcomedToVersion;
		private readonly BoolDatum youGoldedEverythingDisplayed;
		private readonly BoolDatum youWonWorldChampsDisplayed;

		/// <summary>
		/// The store is only passed on to the datums; this class keeps no reference to it.
		/// </summary>
		public History(IDataStore store)
		{
            this.agreedToPrivacyPolicy = new BoolDatum("History.AgreedToPrivacyPolicy", false, store);
            this.boostRefilled = new BoolDatum("History.BoostRefilled", false, store);
            this.clubBinderOpened = new BoolDatum("History.ClubBinderOpened", false, store);
            this.dartsOfFuryAcknowledged = new BoolDatum("History.DartsOfFuryAcknowledged", false, store);
            this.dartsOfFuryShown = new BoolDatum("History.DartsOfFuryShown", false, store);
            this.displayForum = new BoolDatum("History.DisplayForum", false, store);
            this.dontPromptToSignIntoGameService = new BoolDatum("History.DontPromptToSignIntoGameService", false, store);
            // oldInitialRun must be built before initialRun, because the next line reads its Value
            // as initialRun's default. Swapping the two lines would dereference a null field. The
            // two use different keys ("History.InitialRun" and "History.FirstTime"), so
            // initialRun's default follows whatever oldInitialRun reads as.
            oldInitialRun = new BoolDatum("History.InitialRun", true, store);
            initialRun = new BoolDatum("History.FirstTime", oldInitialRun.Value, store);
            // DateTime.UtcNow is evaluated here, so the default installation date is the moment
            // this History is constructed.
            installationDate = new DateTimeDatum("History.InstallationDate", DateTime.UtcNow, store);
            // The forum-check default is one year before construction time, while the other
            // last-check times below default to DateTime.MinValue.
            lastForumCheck = new DateTimeDatum("History.LastForumCheck", DateTime.UtcNow.AddYears(-1), store);
            lastGameCenterStateOfWorldReport = new DateTimeDatum("History.LastGameCenterStateOfWorldReport", DateTime.MinValue, store);
            lastNewsCheck = new DateTimeDatum("History.LastNewsCheck", DateTime.MinValue, store);
            lastDartsOfFuryAdShown = new DateTimeDatum("History.LastDartsOfFuryAdShown", DateTime.MinValue, store);
            lastQuickTip = new IntDatum("History.LastQuickTip", 0, store);
            // Stored under "History.LatestVersion". The accept-all predicate and the identity
            // lambda pass strings through unchanged; NewsUrl adds the "null" text mapping on top.
            newsUrl = new StringDatum("History.LatestVersion", null, store, _ => true, s => s);
            // The default 15 is 0x0f, the code Licensed reads as null.
            licensed = new IntDatum("History.DetailControl", 15, store);
            pauseTab = new EnumDatum("History.PauseTab", 0, store, null);
            runningTime = new IntDatum("History.RunningTime", 0, store);
            shownTargetedAdsConsentPrompt = new BoolDatum("History.ShowTargetedAdsConsentPrompt", false, store);
            // The default is formatted through Version.ToString, so the stored text parses back in
            // WelcomedToVersion's getter.
            welcomedToVersion = new StringDatum("History.WelcomedToVersion", new Version("1.0.424.9").ToString(), store, _ => true, s => s);
            youGoldedEverythingDisplayed = new BoolDatum("History.YouGoldedEverythingDisplayed", false, store);
            youWonWorldChampsDisplayed = new BoolDatum("History.YouWonWorldChampsDisplayed", false, store);
        }

        public bool AgreedToPrivacyPolicy
        {
            get { return agreedToPrivacyPolicy.Value; }
            set { agreedToPrivacyPolicy.Value = value; }
        }

        public bool ClubBinderOpened
        {
            get { return clubBinderOpened.Value; }
            set { clubBinderOpened.Value = value; }
        }

        public bool DartsOfFuryAck
        {
            get { return dartsOfFuryAcknowledged.Value; }
            set { dartsOfFuryAcknowledged.Value = value; }
        }

        public bool DartsOfFuryShown
        {
            get { return dartsOfFuryShown.Value; }
            set { dartsOfFuryShown.Value = value; }
        }

        public bool DisplayForum
        {
            get { return displayForum.Value; }
            set { displayForum.Value = value; }
        }

        public bool DontPromptToSignIntoGameService
        {
            get { return dontPromptToSignIntoGameService.Value; }
            set { dontPromptToSignIntoGameService.Value = value; }
        }

        public bool InitialRun
		{
			get { return initialRun.Value; }
			set { initialRun.Value = value; }
		}

	    /// <summary>
	    /// Read-only. After construction this class never writes oldInitialRun; it only serves as
	    /// the source of initialRun's default.
	    /// </summary>
	    public bool OldInitialRun
	    {
	        get { return oldInitialRun.Value; }
	    }

	    public DateTime InstallationDate
	    {
	        get { return installationDate.Value; }
	        set { installationDate.Value = value; }
	    }

        public DateTime LastForumCheck
        {
            get { return lastForumCheck.Value; }
            set { lastForumCheck.Value = value; }
        }

        public DateTime LastGameCenterStateOfWorldReport
        {
            get { return lastGameCenterStateOfWorldReport.Value; }
            set { lastGameCenterStateOfWorldReport.Value = value; }
        }

        public int LastQuickTip
        {
            get { return lastQuickTip.Value; }
            set { lastQuickTip.Value = value; }
        }

        public DateTime LastNewsCheck
        {
            get { return lastNewsCheck.Value; }
            set { lastNewsCheck.Value = value; }
        }

        public DateTime LastDartsOfFuryAdShown
        {
            get { return lastDartsOfFuryAdShown.Value; }
            set { lastDartsOfFuryAdShown.Value = value; }
        }

        public bool? Licensed
        {
            get
            {
                // Only 0x0f gives null and only 0x0d gives true. Every other stored value reads as
                // false, including the 0x12 that the setter writes and any unexpected code.
                // Example: stored 13 (0x0d) returns true, and stored 12 returns false.
                if (licensed.Value == 0x0f)
                    return null;
                // PASS
                if (licensed.Value == 0x0d)
                    return true;
                // FAIL
                return false;
            }
            set
            {
                // The setter writes just three codes: null becomes 0x0f, true becomes 0x0d and
                // false becomes 0x12.
                if (value == null)
                    licensed.Value = 0x0f;
                else if (value == true)
                    licensed.Value = 0x0d;
                else
                    licensed.Value = 0x12;
            }
        }

        public string NewsUrl
        {
            get 
            {
                // A stored value equal to the text "null" is returned as null. Any other value,
                // including an actual null, is returned as it is.
                if (newsUrl.Value == "null")
                    return null;
                return newsUrl.Value;
            }
            set 
            {
                // Null is written as the text "null", and the getter reverses this, so setting
                // null and then reading gives null.
                if (value == null)
                    newsUrl.Value = "null";
                else
                    newsUrl.Value = value;
            }
        }

	    public int PauseTab
	    {
	        get { return pauseTab.Value; }
	        set { pauseTab.Value = value; }
	    }

	    public int RunningTime
	    {
	        get { return runningTime.Value; }
	        set { runningTime.Value = value; }
	    }

	    public bool ShownTargetedAdsConsentPrompt
	    {
	        get { return shownTargetedAdsConsentPrompt.Value; }
	        set { shownTargetedAdsConsentPrompt.Value = value; }
	    }

	    public Version WelcomedToVersion
	    {
	        get
	        {
	            // Any parse failure, such as unparsable text or a null value, returns
	            // Config.Version instead of throwing.
	            try { return new Version(welcomedToVersion.Value); }
	            catch (Exception) { return Config.Version; }
	        }
	        set
	        {
	            // A null value makes ToString throw inside the try, so Config.Version's text is
	            // stored instead.
	            try { welcomedToVersion.Value = value.ToString(); }
	            catch (Exception) { welcomedToVersion.Value = Config.Version.ToString(); }
	        }
	    }

	    public bool YouGoldedEverythingDisplayed
	    {
	        get { return youGoldedEverythingDisplayed.Value; }
	        set { youGoldedEverythingDisplayed.Value = value; }
	    }

	    public bool YouWonWorldChampsDisplayed
	    {
	        get { return youWonWorldChampsDisplayed.Value; }
	        set { youWonWorldChampsDisplayed.Value = value; }
	    }

        // IDISPOSABLE

	    public void Dispose()
        { }
	}
}
