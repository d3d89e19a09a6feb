using System;

namespace Dalvitro.Unity.TTT.Runtime {
  /// <summary>
  /// Tutorial flags recording which event descriptions were already shown; each maps one-to-one to
  /// a stored key.
  /// </summary>
  public sealed class ONB : IDisposable {
    private readonly VOB accuracyZones1;
    private readonly VOB accuracyZones2;
    private readonly VOB halfTable1;
    private readonly VOB halfTable2;
    private readonly VOB littleHouse1;
    private readonly VOB littleHouse2;
    private readonly VOB littleHouseService;
    private readonly VOB mostReturns1;
    private readonly VOB mostReturns2;
    private readonly VOB skittles1;
    private readonly VOB skittles2;
    private readonly VOB squares1;
    private readonly VOB squares2;

    /// <summary>
    /// Every flag starts false and persists under its own "History.EventDetails" key, so renaming a
    /// key loses the saved flag for players.
    /// </summary>
    public ONB(CT store) {
      accuracyZones1 = new VOB("History.EventDetails.AccuracyZones1DescriptionShown", false, store);
      accuracyZones2 = new VOB("History.EventDetails.AccuracyZones2DescriptionShown", false, store);
      halfTable1 = new VOB("History.EventDetails.HalfTable1DescriptionShown", false, store);
      halfTable2 = new VOB("History.EventDetails.HalfTable2DescriptionShown", false, store);
      littleHouse1 = new VOB("History.EventDetails.LittleHouse1DescriptionShown", false, store);
      littleHouse2 = new VOB("History.EventDetails.LittleHouse2DescriptionShown", false, store);
      littleHouseService = new VOB("History.EventDetails.LittleHouseServiceExplanationShown", false, store);
      mostReturns1 = new VOB("History.EventDetails.MostReturns1DescriptionShown", false, store);
      mostReturns2 = new VOB("History.EventDetails.MostReturns2DescriptionShown", false, store);
      skittles1 = new VOB("History.EventDetails.Skittles1DescriptionShown", false, store);
      skittles2 = new VOB("History.EventDetails.Skittles2DescriptionShown", false, store);
      squares1 = new VOB("History.EventDetails.Squares1DescriptionShown", false, store);
      squares2 = new VOB("History.EventDetails.Squares2DescriptionShown", false, store);
    }

    /// <summary>
    /// Accuracy zones, first description.
    /// </summary>
    public bool NB {
      get { return accuracyZones1.DB; }
      set { accuracyZones1.DB = value; }
    }

    /// <summary>
    /// Accuracy zones, second description.
    /// </summary>
    public bool OB {
      get { return accuracyZones2.DB; }
      set { accuracyZones2.DB = value; }
    }

    /// <summary>
    /// Half table, first description.
    /// </summary>
    public bool PB {
      get { return halfTable1.DB; }
      set { halfTable1.DB = value; }
    }

    /// <summary>
    /// Half table, second description.
    /// </summary>
    public bool QB {
      get { return halfTable2.DB; }
      set { halfTable2.DB = value; }
    }

    /// <summary>
    /// Little house, first description.
    /// </summary>
    public bool RB {
      get { return littleHouse1.DB; }
      set { littleHouse1.DB = value; }
    }

    /// <summary>
    /// Little house, second description.
    /// </summary>
    public bool SB {
      get { return littleHouse2.DB; }
      set { littleHouse2.DB = value; }
    }

    /// <summary>
    /// Little house service explanation.
    /// </summary>
    public bool TB {
      get { return littleHouseService.DB; }
      set { littleHouseService.DB = value; }
    }

    /// <summary>
    /// Most returns, first description.
    /// </summary>
    public bool UB {
      get { return mostReturns1.DB; }
      set { mostReturns1.DB = value; }
    }

    /// <summary>
    /// Most returns, second description.
    /// </summary>
    public bool VB {
      get { return mostReturns2.DB; }
      set { mostReturns2.DB = value; }
    }

    /// <summary>
    /// Skittles, first description.
    /// </summary>
    public bool WB {
      get { return skittles1.DB; }
      set { skittles1.DB = value; }
    }

    /// <summary>
    /// Skittles, second description.
    /// </summary>
    public bool XB {
      get { return skittles2.DB; }
      set { skittles2.DB = value; }
    }

    /// <summary>
    /// Squares, first description.
    /// </summary>
    public bool YB {
      get { return squares1.DB; }
      set { squares1.DB = value; }
    }

    /// <summary>
    /// Squares, second description.
    /// </summary>
    public bool ZB {
      get { return squares2.DB; }
      set { squares2.DB = value; }
    }

    public void Dispose() {
    }
  }
}
