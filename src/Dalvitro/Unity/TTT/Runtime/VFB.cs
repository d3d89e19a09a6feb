namespace Dalvitro.Unity.TTT.Runtime
{
  using P31.Logging;
  using Lanrimex.Core;

  /// <summary>
  /// Gives the boost for a card by its chance.
  /// </summary>
  public sealed class VFB : UFB
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="VFB"/> class.
    /// </summary>
    public VFB()
    {
    }

    /// <summary>
    /// The ChancesFor.
    /// </summary>
    /// <param name="chance">
    /// The chance of the card.
    /// </param>
    /// <returns>
    /// The returned amount of boosts.
    /// </returns>
    public int AB(BRC chance)
    {
      // BB, CB and DB give a boost of 1, 2 and 3. Any other chance value gives 0, so new enum
      // values award nothing until they get a case here.
      switch (chance)
      {
        case BRC.BB:
          return 1;
        case BRC.CB:
          return 2;
        case BRC.DB:
          return 3;
        default:
          return 0;
      }
    }
  }
}
