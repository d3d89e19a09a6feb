/*
 * Sends analytics events through the Adjust adapter. The constructor loads the daily-event history
 * from PlayerPrefs, starts the SDK in production with its log messages forwarded to this logger,
 * and registers itself with AdjustTracker. Plain and revenue events go straight to the adapter.
 * Daily events are checked against the history first, which is saved back as JSON after each one
 * is recorded.
 */
using System;
using System.Collections.Generic;
using com.adjust.sdk;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Adjust;
using UnityEngine;
using Lanrimex.Core.Diagnostics;
using Prime31;
using Dalvitro.Unity.TTT.Interfaces;
using Logger = Lanrimex.Core.Diagnostics.Logger;

namespace Dalvitro.Unity.TTT.Services.Adjust
{
  [LoggerAttribute(LogLevels.Debug, "/logs/adjust.log", false, "")]
  public class AdjustService : IAdjustService
  {
    private const string HistoryKey = "Adjust_History";
    private const string AppToken = "YOUR_ADJUST_APP_TOKEN";
    /// <summary>
    /// Maps each event token to the local time it was last recorded by RecordDailyEvent.
    /// </summary>
    private readonly IDictionary<string, DateTime> history;
    private readonly IAdjustAdapter instance;
    private readonly Logger logger;

    public AdjustService(IAdjustAdapter instance)
    {
      this.instance = instance;
      this.logger = M.Log4(this);

      history = LoadHistory();

      logger.Info("Initialising for [{0}] in [{1}]", AppToken, AdjustEnvironment.Production);
      var config = new AdjustConfig(AppToken, AdjustEnvironment.Production);
      config.setLogDelegate(msg => logger.Info(msg));
      instance.Start(config);
      // AdjustTracker ignores any later registrations, so only the first service constructed
      // receives tracker calls.
      AdjustTracker.Initialise(this);
    }

    public void RecordDailyEvent(string token)
    {
      DateTime lastRecorded;
      // A token already recorded on the current local day, as judged by IsLocalToday, is skipped.
      if (history.TryGetValue(token, out lastRecorded) && lastRecorded.IsLocalToday())
      {
        logger.Info("Token [{0}] was last saved at {1}. It should be recorded a max of once per day. Ignoring.", token, lastRecorded.ToLongTimeString());
        return;
      }

      // Uses local DateTime.Now to match the local-day check above. The history is saved only
      // after the event is sent.
      history[token] = DateTime.Now;
      RecordEvent(token);
      StoreHistory();
    }

    public void RecordEvent(string token)
    {
      logger.Info("Recording: {0}", token);
      var evt = new AdjustEvent(token);
      instance.TrackEvent(evt);
    }

    public void RecordRevenueEvent(string token, double amount, string ccy, string transactionId)
    {
      // Amount is in whole currency units. AdjustTracker converts it from minor units before
      // calling.
      logger.Info("Recording: {0}\t{1} {2} ({3})", token, amount, ccy, transactionId);
      var evt = new AdjustEvent(token);
      evt.setRevenue(amount, ccy);
      evt.setTransactionId(transactionId);
      instance.TrackEvent(evt);
    }

    private void StoreHistory()
    {
      // The whole dictionary is re-encoded and saved on every daily record.
      PlayerPrefs.SetString(HistoryKey, Json.encode(history));
      PlayerPrefs.Save();
    }

    private static IDictionary<string, DateTime> LoadHistory()
    {
      var result = new Dictionary<string, DateTime>();
      // If the stored value does not decode to a dictionary, the history starts empty.
      var decoded = Json.decode(PlayerPrefs.GetString(HistoryKey)) as System.Collections.IDictionary;
      if (decoded == null)
        return result;
      foreach (System.Collections.DictionaryEntry entry in decoded)
      {
        DateTime when;
        // Decoded values may be DateTime or text. Any text that does not parse as a date is
        // dropped.
        if (entry.Value is DateTime)
          result[entry.Key.ToString()] = (DateTime)entry.Value;
        else if (entry.Value != null && DateTime.TryParse(entry.Value.ToString(), out when))
          result[entry.Key.ToString()] = when;
      }
      return result;
    }
  }
}
