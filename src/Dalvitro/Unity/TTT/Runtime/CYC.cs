namespace Dalvitro.Unity.TTT.Runtime {
  using System;

  [RF]
  public sealed class CYC:   VHB {

    private readonly Func<ZHB> createHit;

    /// <summary>
    /// Side spin ball hitter that gives the ball the given side spin when hit based on given speed.
    /// </summary>
    /// <param name="speedPct">The speed ratio from 16 to 24 mph to hit the ball</param>
    /// <param name="sideSpin">The spin factor given</param>
    /// <param name="side">Which side of the table to aim for <see cref="HYC"/></param>
    public CYC(float speedPct, float sideSpin, HYC side = HYC.Any) {
      // The delegate captures the arguments so a new DYC, with a fresh random spin for the range
      // form, is built on each LB call.
      Func<ZHB> a = delegate { return new DYC(speedPct, sideSpin, side); };
      createHit = a;
    }

    /// <summary>
    /// Side spin ball hitter that creates random side spin between minSpin and maxSpin to the ball when hit based on given speed.
    /// </summary>
    /// <param name="speedPct">The speed ratio from 16 to 24 mph to hit the ball</param>
    /// <param name="minSpin">The minimum spin factor given</param>
    /// <param name="maxSpin">The maximum spin factor given</param>
    /// <param name="side">Which side of the table to aim for <see cref="HYC"/></param>
    public CYC(float speedPct, float minSpin, float maxSpin, HYC side = HYC.Any) {
      // minSpin and maxSpin are passed as given; their order is not checked here.
      Func<ZHB> a = delegate { return new DYC(speedPct, minSpin, maxSpin, side); };
      createHit = a;
    }

    public ZHB LB() {
      return createHit.Invoke();
    }
  }
}
