/*
 * Acts as the central static entry point for analytics. Each public event method assembles a named
 * event with typed parameters and sends it through Record to the IAnalyticsAdapter assigned via
 * Adapter, while the Screen methods call the adapter's SetScreenName directly. Record appends the
 * player's current reputation and prestige to every event and drops events, with a warning, while
 * no adapter is assigned. CurrentEventType and CurrentEventName are read when event-completion and
 * shop events are recorded, so they carry whatever callers last assigned.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Services.Adverts;
using Lanrimex.Core.Diagnostics;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Arcade;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial;

namespace Dalvitro.Unity.TTT.Analytics
{
  /// <summary>
  /// Name and occurrence rules for recording analytics events
  /// </summary>
  [Logger(LogLevels.None, "/logs/analytics.log", false, "")]
  public static class Track
  {
    /// <summary>
    /// Shared by every recording method; null until Adapter is assigned.
    /// </summary>
    private static IAnalyticsAdapter adapter;
    private static readonly Logger logger = M.Log4Type(typeof(Track));

    /// <summary>
    /// Read only inside Track, to tag event_complete and shop records. ShopOpened and ShopClosed
    /// treat EventType.None as being outside any event.
    /// </summary>
    public static EventType CurrentEventType { private get; set; }
    public static EventName CurrentEventName { private get; set; }

    /// <summary>
    /// Write-only. Replacing a non-null adapter logs a warning but still takes effect, and null may
    /// be assigned.
    /// </summary>
    public static IAnalyticsAdapter Adapter
    {
      set
      {
        if (adapter != null)
          logger.Warn("Overriding existing adapter ({0}) with new adapter ({1})", adapter.GetType(), value?.GetType());
        adapter = value;
      }
    }

    #region Constants

    /// <summary>
    /// Record logs an error when the list, including the two parameters it appends, is longer than
    /// this, but it still sends the event.
    /// </summary>
    private const int MaxNumberOfParameters = 25;

    //  Track ad source (`ad_source` parameter).
    //  Need to convert to int since parameters do not support enums.
    private static readonly IDictionary<AdPlacement, int> AdSourceMap =
      new Dictionary<AdPlacement, int>
      {
        { AdPlacement.CareerBinders, 1 },
        { AdPlacement.BoostInMatch, 2 },
        { AdPlacement.BoostInMainMenu, 3 }
      };

    //  The name of the event
    private const string EventAdWatched = "ad_watch";
    private const string EventBatControlsChanged = "bat_controls_changed";
    private const string EventCrossPromo = "cross_promo_tab";
    /// <summary>
    /// Shared by EventCompleted, EventCompletedMultiplayer and EventQuit.
    /// </summary>
    private const string EventEventComplete = "event_complete";
    private const string EventOnBoardingTutorialComplete = "onboarding_tutorial_complete";
    private const string EventOnBoardingNameEntryComplete = "onboarding_complete";
    private const string EventShopOpened = "shop_opened";
    private const string EventShopClosed = "shop_close";

    //  The name of the parameter which contains the event info.
    private const string ParameterAdReward = "ad_reward";
    private const string ParameterAdSource = "ad_source";
    private const string ParameterAdType = "ad_Type";
    private const string ParameterBatControl = "bat_touch";
    private const string ParameterBatGrip = "bat_grip";
    private const string ParameterBatOffset = "bat_offset";
    private const string ParameterBatOpacity = "bat_opacity";
    private const string ParameterBoost = "boost";
    private const string ParameterCrossPromoGame = "game";
    private const string ParameterEventDuration = "event_duration";
    private const string ParameterEventName = "event_name";
    private const string ParameterEventType = "event_type";
    private const string ParameterNameChanged = "name_changed";
    private const string ParameterPrestige = "prestige";
    private const string ParameterPrestigeEarned = "prestige_earned";
    private const string ParameterReputation = "reputation";
    private const string ParameterReputationEarned = "reputation_earned";
    private const string ParameterResult = "result";
    private const string ParameterSource = "source";
    private const string ParameterTutorialReturnCompleted = "tutorial_return";
    private const string ParameterTutorialSpinCompleted = "tutorial_spin";
    private const string ParameterTutorialServeCompleted = "tutorial_serve";
    private const string ParameterTutorialAdvServeCompleted = "tutorial_adv_serve";

    #endregion Constants

    #region Screen tracking

    /// <summary>
    /// Tracking entry point for a controller class that inherits from ITrackableScreen
    /// </summary>
    /// <param name="screen">instance of controller class</param>
    public static void Screen(ITrackableScreen screen)
    {
      // Uses the runtime type, and Screen(Type) compares types exactly, so a subclass of a listed
      // controller is not matched and only logs a warning.
      Screen(screen.GetType());
    }

    /// <summary>
    /// Tracking entry point for a screen type
    /// </summary>
    /// <param name="type">Type of the screen controller</param>
    public static void Screen(Type type)
    {
      // Each listed type gets a fixed display name and is passed along as the screen class.
      // Unlisted types log a warning, and nothing reaches the adapter.
      string screenName = null; // do not track if this value remains null.

      if (type == typeof(ArcadeController))
      {
        screenName = "Arcade";
      }
      else if (type == typeof(CareerController))
      {
        screenName = "Career";
      }
      else if (type == typeof(MainMenuController))
      {
        screenName = "Main Menu";
      }
      else if (type == typeof(MultiplayerController))
      {
        screenName = "Multiplayer";
      }
      else if (type == typeof(OptionsController))
      {
        screenName = "Options";
      }
      else if (type == typeof(OptionsAudioController))
      {
        screenName = "Options - Audio";
      }
      else if (type == typeof(OptionsControlsController))
      {
        screenName = "Options - Controls";
      }
      else if (type == typeof(OptionsTutorialController))
      {
        screenName = "Options - Tutorial";
      }
      else if (type == typeof(QuickGameController))
      {
        screenName = "Quick Game Setup";
      }
      else if (type == typeof(TrophiesController))
      {
        screenName = "Trophies";
      }
      else if (type == typeof(TutorialMainMenuController))
      {
        screenName = "Tutorial - Main Menu";
      }
      else
      {
        M.LogWarning("Missing screen type for tracking: " + type.GetNameAvodingObfuscationWarning());
      }

      if (screenName != null) adapter.SetScreenName(screenName, type);
    }

    /// <summary>
    /// Tracking entry point for others
    /// </summary>
    /// <param name="name">The string to be used as the screen name</param>
    public static void Screen(string name)
    {
      // No screen type is available here, so the adapter receives null for it.
      adapter.SetScreenName(name, null);
    }

    #endregion Screen tracking

    public static void AdWatchedForBoost(AdPlacement adPlacement, int boostAwarded)
    {
      // ad_source comes from AdSourceMap with -1 as the fallback argument, so BoostInMatch is sent
      // as 2; ad_Type 1 marks a rewarded ad.
      Record(EventAdWatched,
        P(ParameterAdReward, "BOOST:{0}".Fill(boostAwarded)),
        P(ParameterAdSource, AdSourceMap.GetOrFallback(adPlacement, -1)),
        P(ParameterAdType, 1 /*ad_Type rewarded*/));
    }

    public static void AdWatchedForReputation(AdPlacement adPlacement, int reputationAwarded)
    {
      // Has the same shape as AdWatchedForBoost and differs only in the REPUT reward pattern.
      Record(EventAdWatched,
        P(ParameterAdReward, "REPUT:{0}".Fill(reputationAwarded)),
        P(ParameterAdSource, AdSourceMap.GetOrFallback(adPlacement, -1)),
        P(ParameterAdType, 1 /*ad_Type rewarded*/));
    }

    public static void AdWatchedInterstitial()
    {
      // Interstitials use the fixed ad_source 10 instead of a placement lookup, and they carry no
      // ad_reward.
      Record(EventAdWatched,
        P(ParameterAdSource, 10),
        P(ParameterAdType, 2 /*ad_Type interstitial*/));
    }

    public static void BatControlsChanged(BatGrip grip, BatControl control, float offset, float opacity)
    {
      // Grip and control enums are sent as their integer values because parameters have no enum
      // type; offset and opacity use the float overload.
      Record(EventBatControlsChanged,
        P(ParameterBatGrip, (int) grip),
        P(ParameterBatControl, (int) control),
        P(ParameterBatOffset, offset),
        P(ParameterBatOpacity, opacity));
    }

    public static void CrossPromo(CrossPromoGame game, CrossPromoSource source)
    {
      // Both enums are sent as integers, as with the bat control values.
      Record(EventCrossPromo,
        P(ParameterCrossPromoGame, (int) game),
        P(ParameterSource, (int) source));
    }

    public static void EventCompleted(int reputationEarned, int boostsUsed, EventResult result, long eventDuration)
    {
      // The duration is passed through unchanged; the event analytics classes supply it in
      // milliseconds.
      Record(EventEventComplete,
        P(ParameterEventType, (int)CurrentEventType),
        P(ParameterEventName, (int)CurrentEventName),
        P(ParameterReputationEarned, reputationEarned),
        P(ParameterBoost, boostsUsed),
        P(ParameterResult, (int)result),
        P(ParameterEventDuration, eventDuration));
    }

    public static void EventCompletedMultiplayer(int prestigeEarned, EventResult result, long eventDuration)
    {
      // Multiplayer completions send prestige_earned instead of reputation_earned, and they always
      // send a boost count of 0.
      Record(EventEventComplete,
        P(ParameterEventType, (int)CurrentEventType),
        P(ParameterEventName, (int)CurrentEventName),
        P(ParameterPrestigeEarned, prestigeEarned),
        P(ParameterBoost, 0),
        P(ParameterResult, (int)result),
        P(ParameterEventDuration, eventDuration));
    }

    public static void EventQuit(int reputationEarned, int boostsUsed, long eventDuration)
    {
      // Quits reuse the event_complete name and are told apart from completions only by the
      // missing result parameter.
      Record(EventEventComplete,
        P(ParameterEventType, (int)CurrentEventType),
        P(ParameterEventName, (int)CurrentEventName),
        P(ParameterReputationEarned, reputationEarned),
        P(ParameterBoost, boostsUsed),
        P(ParameterEventDuration, eventDuration));
    }

    public static void OnBoardingTutorialComplete()
    {
      // Each tutorial flag uses the bool overload, so it is sent as 1 or 0.
      Record(EventOnBoardingTutorialComplete,
        // Off / on for further refinement of the progress bar
        P(ParameterTutorialReturnCompleted, Settings.Tutorial.Return.HasCompleted),
        P(ParameterTutorialSpinCompleted, Settings.Tutorial.Spin.HasCompleted),
        P(ParameterTutorialServeCompleted, Settings.Tutorial.Serve.HasCompleted),
        P(ParameterTutorialAdvServeCompleted, Settings.Tutorial.AdvancedServe.HasCompleted));
    }

    public static void OnBoardingNameEntryComplete(bool nameWasPersonalised)
    {
      Record(EventOnBoardingNameEntryComplete,
        P(ParameterNameChanged, nameWasPersonalised));
    }

    public static void ShopOpened()
    {
      // Outside an event only the name is passed, though Record still appends reputation and
      // prestige.
      if (CurrentEventType == EventType.None) Record(EventShopOpened); 
      else Record(EventShopOpened,
        P(ParameterEventType, (int)CurrentEventType),
        P(ParameterEventName, (int)CurrentEventName));
    }

    public static void ShopClosed()
    {
      // Follows the same rule as ShopOpened.
      if (CurrentEventType == EventType.None) Record(EventShopClosed); 
      else Record(EventShopClosed,
        P(ParameterEventType, (int)CurrentEventType),
        P(ParameterEventName, (int)CurrentEventName));
    }

    #region Private records

    /// <summary>
    /// Translates .NET analytics types to mockable Firebase analytics
    /// </summary>
    private static void Record(string eventName, params IAnalyticsParameter[] parameters)
    {
      // Events recorded before an adapter is set are lost, not queued.
      if (adapter == null)
      {
        logger.Warn("Can't record analytics event - the adapter is not yet set.");
        return;
      }
      
      // The collection initialiser appends reputation and prestige after the caller's parameters;
      // for example, EventCompleted's six parameters become eight.
      var actualParameters = new List <IAnalyticsParameter> (parameters)
      {
        P(ParameterReputation, Settings.Career.Reputation), // Always include in event analytics
        P(ParameterPrestige, Settings.Profile.Prestige)
      };  

      // Exceeding the limit is only logged; the event is still passed to the adapter in full.
      if (MaxNumberOfParameters < actualParameters.Count)
      {
        logger.Error("{0} event can't contain more than {1} parameters! The current count is at {2}", 
            eventName.ToUpper(), MaxNumberOfParameters, actualParameters.Count);
      }

      // The adapter receives the caller's parameters first, in call order, followed by the two
      // appended ones.
      adapter.Record(eventName, actualParameters.ToArray());
    }

    //  BoolAnalyticsParameter
    private static IAnalyticsParameter P(string name, bool value) => new BoolAnalyticsParameter(name, value);

    //  DoubleAnalyticsParameter
    private static IAnalyticsParameter P(string name, double value) => new DoubleAnalyticsParameter(name, value);

    //  FloatAnalyticsParameter
    private static IAnalyticsParameter P(string name, float value) => new FloatAnalyticsParameter(name, value);

    //  IntAnalyticsParameter
    private static IAnalyticsParameter P(string name, int value) => new IntAnalyticsParameter(name, value);

    //  LongAnalyticsParameter
    private static IAnalyticsParameter P(string name, long value) => new LongAnalyticsParameter(name, value);

    //  LongAnalyticsParameter
    private static IAnalyticsParameter P(string name, uint value) => P(name, (long) value);

    //  StringAnalyticsParameter
    private static IAnalyticsParameter P(string name, string value) => new StringAnalyticsParameter(name, value);

    #endregion
  }
}
