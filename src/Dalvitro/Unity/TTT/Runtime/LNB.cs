/*
 * Tracks whether one numbered item is unlocked, using a VOB built from the given name and store.
 * Saves the id and flag as "i" and "u".
 */
using System;
using Dalvitro.Unity.TDP;
using Dalvitro.Unity.TTT.Dto;

namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class LNB : THB, KNB {
    private readonly int id;
    private readonly VOB unlocked;

    public LNB(int id, CT store, bool initiallyUnlocked, string name) {
      this.id = id;
      unlocked = new VOB(name, initiallyUnlocked, store);
    }

    public bool ED {
      get { return !unlocked.DB; }
    }

    public bool FD {
      get { return unlocked.DB; }
    }

    /// <summary>
    /// LHB.IHB.VGB.BB(id) runs only when the item goes from locked to unlocked. The LS event is
    /// sent on every call, and any exception it throws is caught and passed to TL.IB.
    /// </summary>
    public void GD() {
      if (!unlocked.DB) {
        LHB.IHB.VGB.BB(id);
      }
      
      unlocked.DB = true;
      
      // Announce to the rest of the game
      try {
        Dalvitro.Unity.TTT.Runtime.BD.AD.OC(new LS((byte)id));
      }
      catch (Exception e) {
        TL.IB("Error broadcasting P1BatUnlockedEvent: " + e);
      }
    }

    public void BD(DOB s) {
      s.HB("i", id);
      s.FB("u", unlocked.DB);
    }

    public void AD(AOB d) {
      var u = d.GB("u", null);

      // Merged with OR: a loaded true unlocks the item, but a loaded false or a missing "u" never
      // locks it again.
      unlocked.DB |= u;
    }
  }
}
