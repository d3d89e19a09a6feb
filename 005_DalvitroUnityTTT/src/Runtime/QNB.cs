namespace Dalvitro.Unity.TTT.Runtime {
  /// <summary>
  /// Immutable holder of an amount.
  /// </summary>
  public sealed class QNB {
    private int amount;

    public QNB(int amount) {
      BB = amount;
    }

    public int BB {
      get { return this.amount; }
      private set { this.amount = value; }
    }
  }
}
