namespace Dalvitro.Unity.TTT.Runtime {
  using UnityEngine;

  /// <summary>
  /// Factory for instantiating <see cref="TXC"/> strategies.
  /// </summary>
  public sealed class SXC:   GUC {

    public IUC AB() {
      return new TXC();
    }
  }

  /// <summary>
  /// Strategy that looks for the 2nd time it is shot and then triggers a "Fifth Ball Attack"
  /// </summary>
  public sealed class TXC:   IUC,   YWB {
    /// <summary>
    /// Counts OB calls over the life of this instance and is never reset here, so a reused instance
    /// fires on its second call only.
    /// </summary>
    private int shotCount;

    private bool hasPlayedShot;

    /// <summary>
    /// Instantiates a new <see cref="TXC"/>.
    /// </summary>
    public TXC() {
    }

    /// <summary>
    /// Property that describes if the Ball Hitter has already played a return shot for this rally. 
    /// </summary>
    public bool LB {
      get {
        return hasPlayedShot;
      }

      private set {
        hasPlayedShot = value;
      }
    }

    public Vector3 MB(Vector3 position) {
      return position;
    }

    public bool NB(GAD context) {
      return true;
    }

    public ZHB OB(IYC gameBallHitters, GAD context, AZC opponentBallHit) {
      // The prefix increment makes the second call the trigger; calls one, three and later all
      // fall through to PB.
      if ((shotCount += 1) == 2) {
        // LB is set only on the trigger call, so ordinary returns leave it false.
        LB = true;
        return gameBallHitters.NB();
      }

      return gameBallHitters.PB();
    }

    /// <summary>
    /// The factory method hands back the provider's own strategy rather than this one.
    /// </summary>
    public QUC PB(NYC provider) {
      return provider.QB();
    }

    public override string ToString() {
      return DUC.AB("Fifth Ball Attack", 1, null);
    }
  }
}
