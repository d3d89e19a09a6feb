/*
 * Holds a single integer, zero until set, read and written through SB.
 */
using Dalvitro.Unity.TDP;
using Dalvitro.Unity.TTT.Dto;

namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class COB : NHB {
    private int number;

    public COB() {
    }

    public int SB {
      get { return number; }
      set { number = value; }
    }
  }
}
