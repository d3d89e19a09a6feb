/*
 * Keeps an integer in a local DPB and mirrors it to a VS cloud helper under the same key. The
 * first read of GB pulls the cloud copy once and adopts it if isValidFromCloud accepts it; later
 * reads use only the local value. Writes must pass isValidForSet, update the local value, and push
 * to the cloud only when the value changed. OnCloudValueChanged is registered in the constructor,
 * removed in Dispose, and adopts incoming values under the same test. By default both tests accept
 * only values above the current one, so the value only grows.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
  [NJF(OJF.IJF, "/logs/cloudData.log", false, "")]
  public sealed class MNB : IDisposable {
    private readonly VS cloud;

    private readonly Func<int, bool> isValidFromCloud;
    private readonly Func<int, bool> isValidForSet;
    private readonly DPB stored;
    private readonly string key;
    private bool hasReadFromCloud;

    public MNB(
        string name,
        int defaultValue,
        VS helper,
        Func<int, bool> validForWrite = null, 
        Func<int, bool> validForRead = null, 
        Func<int, bool> wasChanged = null, 
        Action <int, int> eventTriggered = null) {
      key = name;
      stored = new DPB(name, defaultValue, helper.HB, wasChanged, eventTriggered);
      cloud = helper;
      // The fifth argument governs values arriving from the cloud, and the sixth governs local
      // sets.
      isValidFromCloud = validForWrite ?? DefaultValidFromCloud;
      isValidForSet = validForRead ?? DefaultValidForSet;
      helper.SB(name, OnCloudValueChanged, null);
    }

    public int GB {
      get {
        if (hasReadFromCloud) {
          return stored.JB;
        }
        
        hasReadFromCloud = true;
        var latestFromStore = cloud.KB(key, stored.JB);
        if (isValidFromCloud(latestFromStore)) {
          // Example with the default test: local 5 and cloud 8 give 8, while cloud 3 keeps 5.
          stored.JB = latestFromStore;
        }
        return stored.JB;
      }
      set {
        if (!isValidForSet(value)) {
          return;
        }
        var old = stored.JB;
        stored.JB = value;
        if (old != value) {
          cloud.PB(key, value);
        }
      }
    }

    public void Dispose() {
      cloud.TB(key, OnCloudValueChanged);
    }

    public void HB() {
      // Reading GB here may trigger the one-time cloud pull before the push.
      cloud.PB(key, GB);
    }

    [RF]
    public void IB() {
      stored.KB();
    }

    [RF]
    public void JB() {
      stored.LB();
    }

    private void OnCloudValueChanged() {
      var latestFromStore = cloud.KB(key, stored.JB);
      TL.MB(this).AB("Value Received: [{0}] [{1}]", key, latestFromStore);
      TL.IB("Value Received: [{0}] [{1}]", key, latestFromStore);
      if (isValidFromCloud(latestFromStore)) {
        stored.JB = latestFromStore;
        TL.MB(this).AB("Value Written:  [{0}] [{1}]", key, latestFromStore);
        TL.IB("Value Written:  [{0}] [{1}]", key, latestFromStore);
      }
    }

    private bool DefaultValidFromCloud(int v) {
      return v > stored.JB;
    }

    private bool DefaultValidForSet(int v) {
      return v > stored.JB;
    }
  }
}
