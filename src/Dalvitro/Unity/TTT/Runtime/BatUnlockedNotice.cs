namespace Dalvitro.Unity.TTT.Runtime {
  /// <summary>
  /// Immutable holder of the id of an unlocked bat.
  /// </summary>
  public sealed class BatUnlockedNotice {
    private int id;

    public BatUnlockedNotice(int id) {
      Id = id;
    }

    public int Id {
      get { return this.id; }
      private set { this.id = value; }
    }
  }
}
