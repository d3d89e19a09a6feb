/*
 * Exposes thirteen boolean flags that record whether each event-details description or explanation
 * has been shown. Each flag is an ObservableBoolean built from a fixed key under
 * "History.EventDetails.", a default of false and the store given to the constructor. Each
 * property only forwards reads and writes to its flag. No other state is kept here, so how values
 * are saved and loaded depends on ObservableBoolean and the store.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class EventDetailsHistory : IDisposable {
    /// <summary>
    /// Fields come in numbered pairs for each event kind, plus one for the little-house service
    /// explanation. Each field backs exactly one property below.
    /// </summary>
    private readonly ObservableBoolean accuracyZones1;
    private readonly ObservableBoolean accuracyZones2;
    private readonly ObservableBoolean halfTable1;
    private readonly ObservableBoolean halfTable2;
    private readonly ObservableBoolean littleHouse1;
    private readonly ObservableBoolean littleHouse2;
    private readonly ObservableBoolean littleHouseService;
    private readonly ObservableBoolean mostReturns1;
    private readonly ObservableBoolean mostReturns2;
    private readonly ObservableBoolean skittles1;
    private readonly ObservableBoolean skittles2;
    private readonly ObservableBoolean squares1;
    private readonly ObservableBoolean squares2;

    /// <summary>
    /// All thirteen flags share this one store instance. The key string passed with each flag is
    /// what identifies that flag in the store.
    /// </summary>
    public EventDetailsHistory(IKeyValueStore store) {
      accuracyZones1 = new ObservableBoolean("History.EventDetails.AccuracyZones1DescriptionShown", false, store);
      accuracyZones2 = new ObservableBoolean("History.EventDetails.AccuracyZones2DescriptionShown", false, store);
      halfTable1 = new ObservableBoolean("History.EventDetails.HalfTable1DescriptionShown", false, store);
      halfTable2 = new ObservableBoolean("History.EventDetails.HalfTable2DescriptionShown", false, store);
      littleHouse1 = new ObservableBoolean("History.EventDetails.LittleHouse1DescriptionShown", false, store);
      littleHouse2 = new ObservableBoolean("History.EventDetails.LittleHouse2DescriptionShown", false, store);
      // This key ends in "ExplanationShown" rather than "DescriptionShown", matching its property
      // name.
      littleHouseService = new ObservableBoolean("History.EventDetails.LittleHouseServiceExplanationShown", false, store);
      mostReturns1 = new ObservableBoolean("History.EventDetails.MostReturns1DescriptionShown", false, store);
      mostReturns2 = new ObservableBoolean("History.EventDetails.MostReturns2DescriptionShown", false, store);
      skittles1 = new ObservableBoolean("History.EventDetails.Skittles1DescriptionShown", false, store);
      skittles2 = new ObservableBoolean("History.EventDetails.Skittles2DescriptionShown", false, store);
      squares1 = new ObservableBoolean("History.EventDetails.Squares1DescriptionShown", false, store);
      squares2 = new ObservableBoolean("History.EventDetails.Squares2DescriptionShown", false, store);
    }

    /// <summary>
    /// There is no caching here, so each read returns the flag's current Value and each write goes
    /// straight to it.
    /// </summary>
    public bool AccuracyZones1DescriptionShown {
      get { return accuracyZones1.Value; }
      set { accuracyZones1.Value = value; }
    }

    public bool AccuracyZones2DescriptionShown {
      get { return accuracyZones2.Value; }
      set { accuracyZones2.Value = value; }
    }

    public bool HalfTable1DescriptionShown {
      get { return halfTable1.Value; }
      set { halfTable1.Value = value; }
    }

    public bool HalfTable2DescriptionShown {
      get { return halfTable2.Value; }
      set { halfTable2.Value = value; }
    }

    public bool LittleHouse1DescriptionShown {
      get { return littleHouse1.Value; }
      set { littleHouse1.Value = value; }
    }

    public bool LittleHouse2DescriptionShown {
      get { return littleHouse2.Value; }
      set { littleHouse2.Value = value; }
    }

    public bool LittleHouseServiceExplanationShown {
      get { return littleHouseService.Value; }
      set { littleHouseService.Value = value; }
    }

    public bool MostReturns1DescriptionShown {
      get { return mostReturns1.Value; }
      set { mostReturns1.Value = value; }
    }

    public bool MostReturns2DescriptionShown {
      get { return mostReturns2.Value; }
      set { mostReturns2.Value = value; }
    }

    public bool Skittles1DescriptionShown {
      get { return skittles1.Value; }
      set { skittles1.Value = value; }
    }

    public bool Skittles2DescriptionShown {
      get { return skittles2.Value; }
      set { skittles2.Value = value; }
    }

    public bool Squares1DescriptionShown {
      get { return squares1.Value; }
      set { squares1.Value = value; }
    }

    public bool Squares2DescriptionShown {
      get { return squares2.Value; }
      set { squares2.Value = value; }
    }

    public void Dispose() {
    }
  }
}
