namespace Dalvitro.Unity.TTT.Runtime {
  using UnityEngine;

  /// <summary>
  /// Strategy that plays a single shot from the given stock shot generator
  /// and then reports that it has played its return shot for the rally.
  /// </summary>
  public sealed class RXC:   YWB {
    /// <summary>
    /// The generator is asked for a fresh shot on every OB call, so each return gets its own random
    /// aim and speed.
    /// </summary>
    private readonly VHB shotGenerator;

    private readonly bool allowSlowMotion;
    private bool hasPlayedShot;

    /// <summary>
    /// Instantiates the strategy
    /// </summary>
    /// <param name="stockShotGenerator">Specify the stock shot generator to use. </param>
    /// <param name="allowSlowMotion">Whether the shot may be played in slow motion if available</param>
    public RXC(VHB stockShotGenerator, bool allowSlowMotion = true) {
      shotGenerator = stockShotGenerator;
      this.allowSlowMotion = allowSlowMotion;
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

    /// <summary>
    /// Returns a shot from the stock shot generator and marks the return shot as played.
    /// </summary>
    /// <param name="gameBallHitters">The players ball hitter</param>
    /// <param name="context">Game Context</param>
    /// <param name="opponentBallHit">The opponets ball hit</param>
    /// <returns>The shot created by the stock shot generator</returns>
    public ZHB OB(IYC gameBallHitters, GAD context, AZC opponentBallHit) {
      // Marked as played before the shot is built, so LB reads true even if the generator throws.
      LB = true;
      ZHB gameBallHit = shotGenerator.LB();
      // Overrides whatever slow-motion setting the generator chose; with false no shot from this
      // strategy can use slow motion.
      gameBallHit.SC = allowSlowMotion;
      return gameBallHit;
    }

    public override string ToString() {
      return DUC.AB("One Shot", 1, null);
    }
  }
}
