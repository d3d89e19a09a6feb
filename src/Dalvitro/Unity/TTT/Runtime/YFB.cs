namespace Dalvitro.Unity.TTT.Runtime
{
  using System;
  using Dalvitro.Unity.TTT.DataObjects;
  using Lanrimex.Unity;

  /// <summary>
  /// Allows to collect boosts while playing cards.
  /// </summary>
  public sealed class YFB : IDisposable
  {
    /// <summary>
    /// The chance raise data provider.
    /// </summary>
    private readonly UFB chanceRaiseDataProvider;

    /// <summary>
    /// Initializes a new instance of the <see cref="YFB"/> class.
    /// </summary>
    /// <param name="chanceRaiseDataProvider">
    /// The chance raise data provider.
    /// </param>
    public YFB(UFB chanceRaiseDataProvider)
    {
      this.chanceRaiseDataProvider = chanceRaiseDataProvider;
      // The handler stays registered until Dispose is called.
      BD.AD.WC<QU>(this.OnCardPlayed, null);
    }

    /// <summary>
    /// The Dispose.
    /// </summary>
    public void Dispose()
    {
      BD.AD.XC<QU>(this.OnCardPlayed);
    }

    /// <summary>
    /// Adds the boost of the played card.
    /// </summary>
    /// <param name="args">
    /// The args.
    /// </param>
    private void OnCardPlayed(QU args)
    {
      // The card is looked up by the id in the event. Every played card adds its boost to the
      // player at once, with no threshold.
      TZB card = KAC.GB(args.FC);
      int boost = this.chanceRaiseDataProvider.AB(card.HB);
      OHB player = JPB.QB;
      player.VB += boost;
    }
  }
}
