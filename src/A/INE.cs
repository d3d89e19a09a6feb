/*
 * A KEE message holding one ZLE, created directly or parsed from a byte array starting at offset
 * zero, and reporting type byte 3.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
  public sealed class INE : KEE {
    public INE(ZLE hostStartMatch) {
      VG = hostStartMatch;
    }

    public INE(byte[] bytes) {
      NLE stream = new NLE(bytes, 0);
      VG = new ZLE(stream);
    }

    public ZLE VG { get; private set; }

    public override byte RD {
      get {
        return 3;
      }
    }

    public override string ToString() {
      return JK.BB("[HostStartsMatch-> {0}]", VG);
    }

    /// <summary>
    /// Serializes VG alone, cast to TY.
    /// </summary>
    protected override byte[] TD() {
      return NME.MME.EB(NME.AB((TY)VG));
    }
  }
}
