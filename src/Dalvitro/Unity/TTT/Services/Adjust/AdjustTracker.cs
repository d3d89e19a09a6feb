/*
 * A static front over one IAdjustService that maps game events to Adjust event tokens. Initialise
 * must run before any other method, because each one calls through the stored service. Some game
 * events send several tokens at once.
 */
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Services.Adjust
{
  public static class AdjustTracker
  {
    private static IAdjustService service;

    private const string AdViews = "cdunvc";
    private const string AdWatchers = "5z9c33";
    private const string FirstTimeSpender = "hdn3sa";
    private const string FraudulentPurchaseDetected_ = "2on98t";
    private const string PrestigeNational = "7l3cgj";
    private const string PrestigeInternational = "blutuq";
    private const string RevenueAmount = "nxqg7a";
    private const string RevenueNotVerified_ = "7935oi";
    private const string RevenueUnknown_ = "mk12zm";
    private const string Spender = "whbmtf";

    // PUBLIC

    public static void Initialise(IAdjustService service)
    {
      // The first registration wins, and later ones only log a warning.
      if (AdjustTracker.service != null)
      {
        M.LogWarning("Adjust is already configured. Ignoring.");
        return;
      }

      AdjustTracker.service = service;
    }

    public static void AdvertWatched()
    {
      // One watched advert sends two events.
      service.RecordEvent(AdViews);
      service.RecordEvent(AdWatchers);
    }

    /// <summary>
    /// Only National and International have events. Any other level only logs a warning.
    /// </summary>
    public static void LevelUnlocked(CareerLevel level)
    {
      switch (level)
      {
        case CareerLevel.National:
          service.RecordEvent(PrestigeNational);
          break;
        case CareerLevel.International:
          service.RecordEvent(PrestigeInternational);
          break;
        default:
          M.LogWarning("Level unlocked ({0}), but no Adjust event registered for it.", level);
          break;
      }
    }

    /// <summary>
    /// Price is in minor units: 199 becomes 1.99. A null price is still recorded, as 0, after the
    /// warning.
    /// </summary>
    public static void ProductPurchased(uint? price, string ccy, string transactionId)
    {
      if (!price.HasValue)
      {
        M.LogWarning("Recording revenue event for purchase without a price. TransactionId: {0}", transactionId);
      }

      // Each purchase sends both spender events and then the revenue event, with no de-duplication
      // here.
      service.RecordEvent(FirstTimeSpender);
      service.RecordEvent(Spender);
      service.RecordRevenueEvent(RevenueAmount, (price ?? 0) / 100.0, ccy, transactionId);
    }

    public static void RevenueUnknown()
    {
      service.RecordEvent(RevenueUnknown_);
    }

    public static void RevenueNotVerified()
    {
      service.RecordEvent(RevenueNotVerified_);
    }

    public static void FraudulentPurchaseDetected()
    {
      service.RecordEvent(FraudulentPurchaseDetected_);
    }
  }
}
