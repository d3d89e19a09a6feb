/*
 * Gates incoming bat contacts and turns one that passes every check into a hit. PB filters on the
 * delay flag, active and paused state, bat and ball state and the order of the two bat positions,
 * then raises MB. PerformHit then asks the NB algorithm for a JFD, writes its results onto the
 * ball and raises LB. QB blocks hits for a delay, and RB and SB pause and resume that delay's
 * timer. TB must run before any hit since isActive starts false, and NB must be set before the
 * first accepted hit.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System;
  using UnityEngine;

  /// <summary>
  /// Drives the bat based on the selected ball hitter.
  /// </summary>
  [NJF(default(OJF), "/logs/humanBallHitter.log", true, "")]
  public sealed class OYC {

    #region Fields

    private readonly WKD bat;

    private readonly TG timer;

    private Action<FJD,   Vector3> onBallHit;

    private bool canHit;

    private bool isPaused;

    private Action onBeforeHit;
    private bool isActive;
    private FKB hitAlgorithm;

    private NXB ballHit;

    #endregion

    #region Constructors

    /// <summary>
    /// Instantiates a new work instance for the selected ball hitter strategy.
    /// </summary>
    /// <param name="bat">Bat that will hit the ball</param>
    public OYC(WKD bat) {
      // Both events start with an empty handler so they can be raised without null checks.
      onBallHit = delegate {
      };
      onBeforeHit = delegate {
      };

      this.bat = bat;
      timer = new TG();
      OB = new RCD();

      canHit = true;
    }

    #endregion

    #region Events

    public event Action<FJD,   Vector3> LB {
      add {
        onBallHit += value;
      }
      remove {
        onBallHit -= value;
      }
    }

    public event Action MB {
      add {
        onBeforeHit += value;
      }
      remove {
        onBeforeHit -= value;
      }
    }

    #endregion

    #region Properties

    /// <summary>
    /// Property to define which algorithm should be used by this ball hitter.
    /// </summary>
    public FKB NB {
      private get {
        return hitAlgorithm;
      }

      set {
        hitAlgorithm = value;
      }
    }

    /// <summary>
    /// Property to define which ball hit the ball hitter should use.
    /// </summary>
    public NXB OB {
      private get {
        return ballHit;
      }

      set {
        ballHit = value;
      }
    }

    #endregion

    #region Other

    public void PB(FJD ball, ZJC hitInfo) {
      if (!canHit) {
        return;
      }

      if (!isActive
          || isPaused) {
        return;
      }

      if (SD.HR(bat, null)
          || !bat.CM
          || !bat.OL) {
        return;
      }

      if (ball == null
          || !ball.CM) {
        return;
      }

      // Contacts where LB lies beyond JB in z (the "Old Bat" and "Bat" of the log line) are
      // ignored.
      if (hitInfo.LB.z > hitInfo.JB.z) {
        return;
      }

      onBeforeHit();

      PerformHit(ball, hitInfo);
    }

    public void QB(float delayInSeconds) {
      canHit = false;
      // canHit comes back only through OnDelayElapsed when the timer fires.
      timer.DB(delayInSeconds, OnDelayElapsed);
    }

    public void RB() {
      isPaused = true;
      timer.BB();
    }

    public void SB() {
      isPaused = false;
      timer.CB();
    }

    public void TB() {
      isActive = true;
    }


    public void UB() {
      isActive = false;
    }

    private void PerformHit(FJD ball, ZJC hitInfo) {
      ball.EQ();

      JFD gameBallHit = NB.QB(ball.VL, bat, hitInfo);

      float directon = bat.SV(gameBallHit.IB);
      // The sign of bat.SV for the hit's IB sets DP, with zero counting as false.
      ball.DP = (directon > 0f);

      ball.WL.CB = false;
      ball.WL.BB = gameBallHit.LB;
      ball.GP = gameBallHit.LB;

      // OB defaults to the RCD set in the constructor unless replaced.
      ball.HQ(OB);
      ball.IQ(gameBallHit.KB);
      ball.IP = null;
      MJF logger = TL.MB(this);
      logger.AB(
        "Ball: {0}   Old Bat: {1}   Bat: {2}   Force: {3}   PV: {4}   ({5})",
        LK.MB(ball.VL, 5, 3),
        LK.MB(hitInfo.LB, 5, 3),
        LK.MB(hitInfo.JB, 5, 3),
        LK.MB(gameBallHit.LB, 5, 3),
        LK.MB(ball.WL.BB, 5, 3),
        NB);
      ball.MP = ball.VL;
      ball.NP = gameBallHit.JB;

      ball.GQ(gameBallHit.GB);
      onBallHit(ball, gameBallHit.JB);
    }


    private void OnDelayElapsed() {
      canHit = true;
    }

    #endregion
  }
}
