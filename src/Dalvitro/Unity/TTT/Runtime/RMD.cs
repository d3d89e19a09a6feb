/*
 * Holds the values a QMD screen is built from: the card EB, which picks the backdrop, and DB and
 * FB, which build the bat. The setters are private, so the values are fixed after construction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class RMD
  {
    private byte batKind;

    private LAB card;

    private ushort batCode;

    /// <summary>
    ///   Initializes a new instance of the <see cref="RMD" /> class.
    /// </summary>
    public RMD(byte batKind, LAB card, ushort batCode)
    {
      DB = batKind;
      EB = card;
      FB = batCode;
    }

    public byte DB
    {
      get { return batKind; }

      private set { batKind = value; }
    }

    public LAB EB
    {
      get { return card; }

      private set { card = value; }
    }

    public ushort FB
    {
      get { return batCode; }

      private set { batCode = value; }
    }
  }
}
