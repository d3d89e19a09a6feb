/*
 * Holds thirty VNB events plus two persisted ids, the last unlocked and the last displayed, both
 * defaulting to 1. KD is the sum of all event fills. It is seeded from each event in the
 * constructor and recomputed by OnFillChanged, which each VNB gets as its fill callback;
 * sumChanged is invoked after each recompute. AD and BD load and save "lu" and the events array
 * "e" in slot order.
 */
using System;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class SNB : THB, RNB {
    private readonly System.Action sumChanged;
    private readonly DPB lastDisplayed;
    private readonly DPB lastUnlocked;
    private readonly VNB[] events;

    public SNB(CT store, Action<int> q, System.Action sumChanged) {
      this.sumChanged = sumChanged;
      events = new VNB[30];
      lastDisplayed = new DPB("Career.Events.LastDisplayedId",1, store, null, null);
      lastUnlocked = new DPB("Career.Events.LastUnlockedId", 1, store, null, null);

      for (var i = 0; i < events.Length; i++) {
        events[i] = new VNB(store, i, q, OnFillChanged);
        KD += events[i].KD;
      }
    }

    /// <summary>
    /// The index is passed through GK.EB with 0 and 29 before use. MD indexes the array directly,
    /// so an id outside 0 to 29 there throws IndexOutOfRangeException.
    /// </summary>
    public TNB this[int i] {
      get {
        i = GK.EB(i, 0, events.Length - 1);
        return events[i];
      }
    }

    public int HD {
      get { return lastDisplayed.JB; }
    }

    public PZB ID {
      get { return RZB.VB(JD); }
    }

    public int JD {
      get { return lastUnlocked.JB; }
      set { lastUnlocked.JB = value; }
    }

    public int KD {
      get;
      private set;
    }

    public TNB MD(int id, int startingZoneAmount, int startingChancesAmount) {
      events[id].MD(startingZoneAmount, startingChancesAmount);
      return events[id];
    }

    public void AD(AOB d) {
      var maxUnlockedId = d.IB("lu", JD);

      // Only an increase moves the ids: stored 4 and "lu" 6 set both to 6, while "lu" 3 changes
      // nothing.
      if (maxUnlockedId > lastUnlocked.JB) {
        lastDisplayed.JB = lastUnlocked.JB = maxUnlockedId;
      }

      d.LB("e", events);
    }

    public void BD(DOB s) {
      s.HB("lu", JD);
      s.EB("e", events);
    }

    public void LD(int extraId, SZB accuracy) {
      int bonusId;

      switch (accuracy) {
        case SZB.CB: {
          bonusId = 26;
          break;
        }
        case SZB.BB: {
          bonusId = 17;
          break;
        }
        case SZB.AB: {
          bonusId = 8;
          break;
        }
        default: {
          bonusId = extraId;
          break;
        }
      }

      // For any other accuracy, both arguments are extraId.
      lastDisplayed.JB = GK.CB(extraId, bonusId);
    }

    private void OnFillChanged() {
      KD = events.Select(n => n.KD).Sum();
      sumChanged();
    }
  }
}
