/*
 * Sends analytics calls to FirebaseAnalytics. Collection is turned on when the adapter is
 * constructed, and each IAnalyticsParameter is converted with ToFirebase before logging.
 */
using System;
using System.Linq;
using Firebase.Analytics;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Analytics
{
  public class FirebaseAnalyticsAdapter : AnalyticsAdapterBase
  {
    public FirebaseAnalyticsAdapter()
    {
      FirebaseAnalytics.SetAnalyticsCollectionEnabled(true);
    }
    
    public override void ClearScreenName()
    {
      FirebaseAnalytics.SetCurrentScreen(null, null);
    }

    public override void ClearUserProperty(string name)
    {
      // In Firebase, a null value removes the user property.
      FirebaseAnalytics.SetUserProperty(name, null);
    }

    public override void Record(string name)
    {
      FirebaseAnalytics.LogEvent(name);
    }

    public override void Record(string name, params IAnalyticsParameter[] parameters)
    {
      // An empty parameter array falls back to the parameterless LogEvent overload.
      if (parameters.Length == 0) Record(name);
      else
      {
        var firebaseParameters = parameters.Select(p => p.ToFirebase()).ToArray();
        FirebaseAnalytics.LogEvent(name, firebaseParameters);
      }
    }

    public override void SetScreenName(string name, Type screenType)
    {
      // The screen class is the type's full name, or null when no type is given, as happens with
      // Track.Screen(string).
      FirebaseAnalytics.SetCurrentScreen(name, screenType?.FullName);
    }

    public override void SetUsedId(string id)
    {
      FirebaseAnalytics.SetUserId(id);
    }

    public override void SetUserProperty(string name, string value)
    {
      FirebaseAnalytics.SetUserProperty(name, value);
    }
  }
}
