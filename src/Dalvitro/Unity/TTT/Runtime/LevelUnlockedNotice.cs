namespace Dalvitro.Unity.TTT.Runtime {
  /// <summary>
  /// Immutable holder of an unlocked career tier.
  /// </summary>
  public sealed class LevelUnlockedNotice {
    private SZB level;

    public LevelUnlockedNotice(SZB b) {
      Level = b;
    }

    public SZB Level {
      get { return this.level; }
      private set { this.level = value; }
    }
  }
}
