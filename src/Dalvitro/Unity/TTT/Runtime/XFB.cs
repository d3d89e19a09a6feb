namespace Dalvitro.Unity.TTT.Runtime
{
  using System;
  using Dalvitro.Unity.DataObjects;
  using Dalvitro.Unity.TTT.DataObjects;
  using P31.Logging;
  using Lanrimex.Core;
  using Lanrimex.Unity;
  using Lanrimex.Unity.DataObjects;

  /// <summary>
  /// Tracks returns and awards a reputation boost once enough of them were made.
  /// </summary>
  public sealed class XFB : WFB, IDisposable
  {
    /// <summary>
    /// The return count data.
    /// </summary>
    private readonly DPB returnCountData;

    /// <summary>
    /// Initializes a new instance of the <see cref="XFB"/> class.
    /// </summary>
    /// <param name="data">
    /// The data store.
    /// </param>
    public XFB(CT data)
    {
      // The count is persisted under this key with a default of 0, so it carries over between
      // sessions.
      this.returnCountData = new DPB("BoostAwarderForReturns.ReturnCount", 0, data, null, null);
      // This subscription lasts until Dispose is called. Without Dispose the bus keeps a reference
      // to this instance.
      BD.AD.WC<PU>(this.OnRoundEnded, null);
    }

    /// <summary>
    /// Gets a value indicating whether enough returns were made.
    /// </summary>
    public bool BB
    {
      get
      {
        // The count only has to reach GNB.MB; a count above it also qualifies.
        return this.returnCountData.JB >= GNB.MB;
      }
    }

    /// <summary>
    /// Awards the boost if enough returns were made and resets the count.
    /// </summary>
    /// <returns>
    /// The awarded boost.
    /// </returns>
    public int CB()
    {
      if (!this.BB)
      {
        return 0;
      }

      // The count is reset before the boost is added, and all returns made so far are used up in
      // one award, not only GNB.MB of them.
      this.returnCountData.JB = 0;

      // The award is always the fixed GNB.KB, however far the count went past the threshold.
      int boost = GNB.KB;
      OHB player = JPB.QB;
      player.VB += boost;
      return boost;
    }

    /// <summary>
    /// The Dispose.
    /// </summary>
    public void Dispose()
    {
      BD.AD.XC<PU>(this.OnRoundEnded);
    }

    /// <summary>
    /// Counts a won return.
    /// </summary>
    /// <param name="args">
    /// The arg.
    /// </param>
    private void OnRoundEnded(PU args)
    {
      // Only rounds where EC is 1 and CC is true are counted; every other round-end event is
      // ignored.
      if (args.EC != 1
          || !args.CC)
      {
        return;
      }

      this.returnCountData.JB++;
      TL.IB("Tracking returns: " + this.returnCountData.JB);
    }
  }
}
