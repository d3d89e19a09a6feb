using System;

namespace Dalvitro.Unity.TTT.Runtime {
  [NJF(OJF.IJF, "/logs/cloudData.log", false, "")]
  public sealed class NNB : IDisposable {
    private readonly VS cloud;

    private readonly Func<string, bool> isValidFromCloud;
    private readonly Func<string, bool> isValidForSet;
    private readonly KPB stored;
    private readonly string key;
    private bool hasReadFromCloud;

    public NNB(
        string name, 
        string defaultValue,
        VS helper,
        Func<string, bool> validForRead,
        Func<string, bool> validForWrite,
        Func<string, bool> wasChanged = null,
        Func<string, string> clean = null) {
      key = name;
      cloud = helper;
      isValidFromCloud = validForRead;
      isValidForSet = validForWrite;
      stored = new KPB(name, defaultValue, helper.HB, wasChanged, clean);
      helper.SB(name, OnCloudValueChanged, null);
    }

    public event Action<string, string> GB {
      add { stored.HB += value; }
      remove { stored.HB -= value; }
    }

    public string HB {
      get {
        if (hasReadFromCloud) {
          return stored.IB;
        }
        // Set before the cloud read, so a validator that reads HB does not recurse.
        hasReadFromCloud = true;

        // The first time we do a read, we should see if there's a new value 
        // stored by the global cloud, and if it is valid, immediately set that
        // as our value
        
        // This means we should see the latest cloud value by default, instead of
        // the version we downloaded locally
        var latestFromStore = cloud.MB(key, stored.IB);
        if (isValidFromCloud(latestFromStore)) {
          stored.IB = latestFromStore;
        }

        return stored.IB;
      }
      set {
        // Invalid values are ignored without error.
        if (!isValidForSet(value)) {
          return;
        }
        var originalValue = stored.IB;
        // The finally pushes a changed value to the cloud even if the local store write throws.
        try {
          stored.IB = value;
        }
        finally {
          // Plain string comparison; setting the same text sends nothing.
          if (originalValue != value) {
            cloud.RB(key, value);
          }
        }
      }
    }

    /// <summary>
    /// Unregisters the cloud change callback; skip it and the store keeps calling this object.
    /// </summary>
    public void Dispose() {
      cloud.TB(key, OnCloudValueChanged);
    }

    private void OnCloudValueChanged() {
      var latestValueFromCloud = cloud.MB(key, stored.IB);

      TL.MB(this).AB("Value Received: [{0}] [{1}]", key, latestValueFromCloud);

      if (isValidFromCloud(latestValueFromCloud)) {
        stored.IB = latestValueFromCloud;
        TL.MB(this).AB("Value Written:  [{0}] [{1}]", key, latestValueFromCloud);
      }
    }
  }
}
