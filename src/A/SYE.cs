/*
 * Holds a result, session info and a skin together, all set at construction.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
  public sealed class SYE
  {
    public SYE(VYE result, GEB.FEB info, KWE skin)
    {
      this.FB = result;
      this.DB = info;
      this.EB = skin;
    }

    public GEB.FEB DB { get; private set; }

    public KWE EB { get; private set; }

    public VYE FB { get; private set; }
  }
}
