/*
 * Holds one event's persisted zone amount, best value, fill and PNB records, each keyed by the
 * event id through QGB.GGB.EGB. MD records the starting amounts that RD and AD's fill bound rely
 * on; until MD is called both are 0. AD merges loaded JSON by keeping the lower zone amount, the
 * lower best value and the higher fill. RD moves amount from the zone into the fill.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class VNB : THB, TNB {
    private readonly Action<int> showingChances;
    private readonly DPB zoneAmount;
    private readonly DPB bestValue;
    private readonly PNB records;
    private readonly int id;
    private readonly DPB fill;
    private int initialZoneAmount;
    private int initialChancesAmount;

    public VNB(CT store, int id, Action<int> showingChances, Action fillChanged) {
      this.id = id;
      this.showingChances = showingChances;
      zoneAmount = new DPB(QGB.GGB.EGB.CB(id), 0, store, null, null);
      // Starts at int.MaxValue. IsBetter, passed to its DPB, is true only for values below the
      // current best.
      bestValue = new DPB(QGB.GGB.EGB.DB(id), int.MaxValue, store, IsBetter, null);
      records = new PNB(store, id);
      fill = new DPB(QGB.GGB.EGB.EB(id),0, store, null, (x, y) => fillChanged());
    }

    public int ND {
      get { return zoneAmount.JB; }
      private set { zoneAmount.JB = value; }
    }

    public int OD {
      get { return bestValue.JB; }
      set { bestValue.JB = value; }
    }

    public PNB PD {
      get { return records; }
    }

    public int KD {
      get {
        return fill.JB;
      }
    }

    public void MD(int startingZoneAmount, int startingChancesAmount) {
      initialZoneAmount = startingZoneAmount;
      initialChancesAmount = startingChancesAmount;

      // Seeds the zone only while it is still 0, so a saved amount survives later MD calls.
      if (zoneAmount.JB == 0) {
        zoneAmount.JB = startingZoneAmount;
      }
    }

    public void AD(AOB d) {
      var sza = d.IB("ar", ND);
      var sca = d.IB("bf", OD);
      
      ND = Math.Min(sza, ND);
      OD = Math.Min(sca, OD);

      var fillValue = d.IB("r", KD);
      // The larger fill is passed through GK.EB with 0 and initialZoneAmount.
      fill.JB = GK.EB(Math.Max(fillValue, KD), 0, initialZoneAmount);

      d.MB("cm", records);
    }

    public void BD(DOB s) {
      s.HB("i", id);
      s.HB("ar", ND);
      s.HB("bf", OD);
      s.HB("r", KD);
      s.GB("cm", records);
    }

    public int QD(float proportion) {
      return RD(proportion, 0);
    }

    public int RD(float proportion, int bonusChancesPerUpgrade) {
      int result;
      // When the zone equals the starting chances amount, nothing is stored. For example, 10
      // chances at proportion 0.25 gives (int)2.5 = 2, and showingChances gets 2 plus the bonus.
      if (ND == initialChancesAmount) {
        // this is an upgraded box
        result = (int) (initialChancesAmount * proportion);
        showingChances(result + bonusChancesPerUpgrade);
      } else {
        result = (int) GK.CB((ND * proportion), initialZoneAmount);
        ND = GK.FB(ND - result, initialChancesAmount);
        // The fill's DPB was built with the fillChanged callback from the constructor.
        fill.JB += result;
        if (bonusChancesPerUpgrade > 0) {
          showingChances(bonusChancesPerUpgrade);
        }
      }

      return result;
    }

    private bool IsBetter(int v) {
      return v < OD;
    }
  }
}
