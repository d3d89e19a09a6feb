namespace Dalvitro.Unity.TTT.Runtime {
  /// <summary>
  /// Immutable holder of an accuracy tier.
  /// </summary>
  public sealed class FOB {
    private SZB accuracy;

    public FOB(SZB b) {
      BB = b;
    }

    public SZB BB {
      get { return this.accuracy; }
      private set { this.accuracy = value; }
    }
  }
}
