namespace Dalvitro.Unity.TTT.Runtime
{
  using System;
  using Lanrimex.Core;

  /// <summary>
  /// Calculates boosts.
  /// </summary>
  public sealed class ZFB
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ZFB" /> class.
    /// </summary>
    public ZFB()
    {
    }

    /// <summary>
    /// Calculates the boost from the wins and the points of a match.
    /// </summary>
    /// <param name="weight">
    /// The weight.
    /// </param>
    /// <param name="targetPoints">
    /// The points needed to win.
    /// </param>
    /// <param name="scale">
    /// The scale.
    /// </param>
    /// <param name="wins">
    /// The wins.
    /// </param>
    /// <param name="losses">
    /// The losses.
    /// </param>
    /// <param name="points">
    /// The points.
    /// </param>
    /// <param name="opponentPoints">
    /// The opponent's points.
    /// </param>
    /// <returns>
    /// The <see cref="byte"/>.
    /// </returns>
    public byte Calculate(
      byte weight,
      byte targetPoints,
      byte scale,
      int wins,
      int losses,
      int points,
      int opponentPoints)
    {
      // Root is Numeric.RoundUp applied to half of scale, and it divides the wins part and the points part.
      // A scale of 0 would feed 0 into it.
      float root = Numeric.RoundUp(scale * 0.5f);

      float winsBoost = this.Boost(weight, root, wins, losses);
      float pointsBoost = this.PointsBoost(weight, targetPoints, points, opponentPoints);

      float invRoot = 1.0f / root;
      float totalBoost = pointsBoost * invRoot;
      // Both parts are added and then rounded with Numeric.Round to 0 digits. The byte cast wraps values
      // above 255 and does not clamp them.
      return (byte)Numeric.Round(winsBoost + totalBoost, 0);
    }

    /// <summary>
    /// The boost from the points.
    /// </summary>
    /// <param name="weight">
    /// The weight.
    /// </param>
    /// <param name="targetPoints">
    /// The points needed to win.
    /// </param>
    /// <param name="points">
    /// The points.
    /// </param>
    /// <param name="opponentPoints">
    /// The opponent's points.
    /// </param>
    /// <returns>
    /// The <see cref="float"/>.
    /// </returns>
    private float PointsBoost(byte weight, byte targetPoints, int points, int opponentPoints)
    {
      // The target is corrected first, so deuce-like scores are measured against the raised
      // target.
      targetPoints = this.CorrectTargetPoints(targetPoints, points, opponentPoints);

      int total = points + opponentPoints;
      // With no points played the win share is 0, which avoids dividing by zero. For example, 11
      // to 5 gives 11/16 = 0.6875.
      float winPart = total == 0 ? 0.0f : points / (float)total;
      // With 11 to 5 and a target of 11 (the correction keeps it, since 11 + 2 - 6 = 7 is below
      // it), this is 11/11 = 1, giving weight × 0.6875. A target of 0 would divide by zero.
      float targetPart = points / (float)targetPoints;
      float boost = winPart * targetPart;
      return weight * boost;
    }

    /// <summary>
    /// The boost from the wins.
    /// </summary>
    /// <param name="weight">
    /// The weight.
    /// </param>
    /// <param name="root">
    /// The divisor.
    /// </param>
    /// <param name="wins">
    /// The wins.
    /// </param>
    /// <param name="losses">
    /// The losses.
    /// </param>
    /// <returns>
    /// The <see cref="float"/>.
    /// </returns>
    private float Boost(byte weight, float root, int wins, int losses)
    {
      int total = wins + losses;
      // With no games played the win share is 0. For example, 3 wins and 1 loss gives 0.75, and
      // with a root of 2 that is 0.75 × 1.5 = 1.125 times weight.
      float winPart = total == 0 ? 0.0f : wins / (float)total;
      float rootPart = wins / root;
      float boost = winPart * rootPart;
      return weight * boost;
    }

    /// <summary>
    /// Raises the points needed to win once a side reached 11.
    /// </summary>
    /// <param name="targetPoints">
    /// The points needed to win.
    /// </param>
    /// <param name="points">
    /// The points.
    /// </param>
    /// <param name="opponentPoints">
    /// The opponent's points.
    /// </param>
    /// <returns>
    /// The <see cref="byte"/>.
    /// </returns>
    private byte CorrectTargetPoints(byte targetPoints, int points, int opponentPoints)
    {
      int maxq = Math.Max(points, opponentPoints);
      int minq = Math.Min(points, opponentPoints);
      // The target is rebuilt only once either side has 11 or more.
      if (maxq >= 11)
      {
        // This is 2 + the lower score, passed to Numeric.Cap with 16. For example, 12 to 11 gives 12 + 2
        // - 1 = 13.
        byte corrected = (byte)Numeric.Cap(maxq + 2 - (maxq - minq), 16);
        if (corrected > targetPoints)
        {
          targetPoints = corrected;
        }
      }

      return targetPoints;
    }
  }
}
