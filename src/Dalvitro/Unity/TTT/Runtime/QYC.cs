/*
 * Turns a bat contact into a hit. QB takes a speed ratio from the ball velocity and extends the
 * LB-to-JB direction by the z gap to 4.496. It scales that point by the ratio and pulls it toward
 * a fixed point with CC. It then derives a flight time from the hit distance and lengthens it
 * until the velocity passes EYC.BB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System.Linq;
  using UnityEngine;

  public sealed class QYC:   FKB {

    private readonly LWB speedService;

    public QYC(LWB speedService) {
      this.speedService = speedService;
    }

    /// <summary>
    /// Iterate adding time to the arc time in order to get the right speed for the given distance.
    /// </summary>
    private static Vector3 ExtendArcTime(Vector3 ballPos,   Vector3 srcPos,   Vector3 endPos,   float arcTime) {
      var cnt = 0;
      // The arguments arrive renamed from GetHitVelocity: ballPos is the target, srcPos the hit
      // position and endPos the velocity. time stays fixed and only arcTime grows, by 0.03 up to
      // 30 times.
      float time = EYC.AB(srcPos, ballPos);
      while (cnt < 30 && !EYC.BB(srcPos, endPos, time)) {
        arcTime += 0.03f;
        endPos = XK.LB(srcPos, ballPos, arcTime);
        cnt++;
      }

      TOB.ROB.EB(cnt);

      return endPos;
    }

    private static float GetSpeedRatio(Vector3 ballVel) {
      float srcBall = LK.CB(LK.IB(ballVel, 0f)).magnitude;
      TOB.ROB.GB(
        "DM:" +
        GK.JB(
          srcBall,
          3,
          2));

      float speed = srcBall / (float)WG.BB(WG.BB(300f));
      return speed;
    }

    private static float GetHitDistance(float speed,   float batStrength,   float height) {
      float ratio = GK.WB(speed, 8f, 11f);

      float speedImpact = GK.WB(batStrength, 1f, 1.5f);
      // Add distance when you hit from up high
      if (height > 2.5f) {
        // Above height 2.5 the distance grows by half the excess; for example, height 3.0 gives 1
        // + 0.5 * 0.5 = 1.25.
        float distFactor = 1 + (height - 2.5f) * 0.5f;
        TOB.ROB.DB(distFactor);
        ratio *= distFactor;
      } else {
        TOB.ROB.DB(0f);
      }

      float delta = ratio * speedImpact;

      return delta;
    }

    private static Vector3 GetTargetPosition(Vector3 ballPos,   Vector3 srcPos,   Vector3 countPosition,   float arcTime) {
      var ballHitPoint = LK.IB(srcPos, 0f);
      var srcBallPoint = LK.IB(countPosition, 0f);
      // When GK.MB matches the x or y at 5, _Add shifts the second point by 0.001 in x and z, so
      // the two points differ before xDif feeds the slope.
      if (GK.MB(ballHitPoint.x, srcBallPoint.x, 5)
          || GK.MB(ballHitPoint.y, srcBallPoint.y, 5)) {
        srcBallPoint = LK.GB(srcBallPoint, _Add);
      }

      float xDif = srcBallPoint.x - ballHitPoint.x;
      float zDif = srcBallPoint.z - ballHitPoint.z;
      // Example in x,z: points (0,1) and (1,2) give xDif 1, zDif 1 and ratio 1. With LB z of 1,
      // xLoc is 3.496 and xAmt is 3.496.
      float zXRatio = zDif / xDif;
      float xLoc = 4.496f - ballHitPoint.z; // Find point where ball intercepts the table
      float xAmt = xLoc / zXRatio;
      float endX = ballPos.x + xAmt;
      float endZ = ballPos.z + xLoc;
      // Here arcTime is the speed ratio passed by QB, so x and z both scale with it while y stays
      // at 2.498.
      var endPos = new Vector3(
        endX * arcTime,
        2.498f,
        endZ * arcTime);
      endPos = CC(
        endPos,
        ballPos);

      return endPos;
    }

    private static float GetArcTime(Vector3 v,   Vector3 countPos,   float delta) {
      float delta1 = GK.AB((LK.IB(v, 0f) - LK.IB(countPos, 0f)).magnitude);
      float arcTime = delta1 / delta;

      return arcTime;
    }

    private static Vector3 GetHitVelocity(Vector3 ballPos,   Vector3 endPos,   float arcTime) {
      Vector3 xOut = XK.LB(
        ballPos,
        endPos,
        arcTime);
      xOut = ExtendArcTime(
        endPos,
        ballPos,
        xOut,
        arcTime);
      return xOut;
    }

    public static Vector3 CC(Vector3 targetPos,   Vector3 ballPos) {
      Vector3 ballEndPos = targetPos;
      Vector3 oppLocation = new Vector3(-1.3f, 2.498f, 3.573f);
      Vector3 toCenter = ballEndPos - oppLocation;
      var xDistToCenter = toCenter.x;
      var zDistToCenter = toCenter.z;

      var xNegLimit = 0.3f;
      var xPosLimit = 0.2f;
      var zNegLimit = 0.1f;
      var zPosLimit = 0.3f;

      // Above height 3 all four limits widen; for example, y 3.05 gives 1 + 0.05 * 20 = 2, so
      // xNegLimit becomes 0.6.
      if (ballPos.y > 3f) {
        float heightDiff = 1 + (ballPos.y - 3) * 20f;

        xNegLimit *= heightDiff;
        xPosLimit *= heightDiff;

        zNegLimit *= heightDiff;
        zPosLimit *= heightDiff;
      }

      if (GK.RB(xDistToCenter) < 0) {
        if (GK.AB(xDistToCenter) > 0.7f + xNegLimit) {
          xDistToCenter = -xNegLimit;
        } else if (GK.AB(xDistToCenter) > 0.7f) {
          xDistToCenter += 0.48999998f;
        } else {
          xDistToCenter = 0;
        }
      } else {
        // Within 0.7 the offset is zeroed and the target kept; farther out the target moves toward
        // oppLocation. For an offset of 0.8 with xPosLimit 0.2, 0.8 is not above 0.9 but is above
        // 0.7, so it becomes about 0.31 and bestTarget x drops by that much.
        if (xDistToCenter > 0.7f + xPosLimit) {
          xDistToCenter = xPosLimit;
        } else if (xDistToCenter > 0.7f) {
          xDistToCenter -= 0.48999998f;
        } else {
          xDistToCenter = 0;
        }
      }

      // z follows the same three bands, with 0.923 and 0.646 in place of 0.7 and 0.49.
      if (GK.RB(zDistToCenter) < 0) {
        if (GK.AB(zDistToCenter) > 0.92299986f + zNegLimit) {
          zDistToCenter = -zNegLimit;
        } else if (GK.AB(zDistToCenter) > 0.92299986f) {
          zDistToCenter += 0.64609987f;
        } else {
          zDistToCenter = 0;
        }
      } else {
        if (zDistToCenter > 0.92299986f + zPosLimit) {
          zDistToCenter = zPosLimit;
        } else if (zDistToCenter > 0.92299986f) {
          zDistToCenter -= 0.64609987f;
        } else {
          zDistToCenter = 0;
        }
      }

      var bestTarget = new Vector3(
        ballEndPos.x - xDistToCenter,
        2.498f,
        ballEndPos.z - zDistToCenter);
      return bestTarget;
    }

    public JFD QB(Vector3 position,   VKD bat,   ZJC ballHittingInformation) {
      TOB.ROB.HB();
      float srcBall = GetSpeedRatio(ballHittingInformation.KB);
      TOB.ROB.CB(srcBall);

      Vector3 endPos = GetTargetPosition(
        position,
        ballHittingInformation.LB,
        ballHittingInformation.JB,
        srcBall);

      float dstBall = GetHitDistance(
        srcBall,
        bat.MQ,
        position.y);
      TOB.ROB.FB(dstBall);
      float delta = GetArcTime(
        endPos,
        position,
        dstBall);

      Vector3 xOut = GetHitVelocity(
        position,
        endPos,
        delta);

      TOB.ROB.IB();

      // The JFD gets the velocity, the target, the speed ratio, no fourth value, and
      // speedService.AB's result for that ratio and bat.MQ.
      return new JFD(
        xOut,
        endPos,
        srcBall,
        null,
        speedService.AB(
          srcBall,
          bat.MQ));
    }

    private static Vector3 _Add(float x,   float y,   float z) {
      return new Vector3(x + 0.001f,   y,   z + 0.001f);
    }
  }
}
