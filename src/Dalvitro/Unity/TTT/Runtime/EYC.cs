/*
 * Estimates flight time to a point and searches for a parameter or ball position whose velocity
 * passes the BB check. DB varies a scalar through nextValue and EB moves the ball position through
 * nextPosition. Both stop on a pass, on a stalled step, or after a fixed number of tries.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System;
  using UnityEngine;


  public sealed class EYC {

    public static float AB(Vector3 endPos, Vector3 ballPos) {
      Vector3 dstBall = endPos;
      Vector3 srcBall = ballPos;

      float dist = GK.AB(dstBall.z);
      float totalDistZ = dist + GK.AB(srcBall.z);
      float totalDistXZ = (LK.IB(srcBall, 0f) - LK.IB(dstBall, 0f)).magnitude;
      float timeDivider = totalDistZ / totalDistXZ;
      timeDivider = GK.FB(timeDivider, 0.001f);
      // The time is dist divided by the ratio of the summed z terms to the LK.IB distance; that
      // ratio goes through GK.FB with 0.001 first.
      float time = dist / timeDivider;

      return time;
    }

    public void DB(
      string label,
      Vector3 endPos,
      Vector3 ballPos,
      float value,
      Func<Vector3, float, Vector3> getVelocity,
      Func<float, float> nextValue) {
      float startValue = value;
      int count = 0;
      float time = AB(endPos, ballPos);

      // count is raised before the limit test, so nextValue runs at most 299 times. The log below
      // only runs when the loop ends without the early return.
      while (!BB(endPos, getVelocity(ballPos, value), time) && (count += 1) < 300) {
        float candidate = nextValue(value);
        if (GK.MB(candidate, value, 3)) {
          return;
        }

        value = candidate;
      }

      TOB.QOB.CB(
        "{0,3} CA: {1}->{2}  {3}",
        count,
        GK.JB(startValue, 3, 2),
        GK.JB(value, 3, 2),
        label);
    }

    public Vector3 EB(
      Vector3 endPos,
      Vector3 ballPos,
      Func<Vector3, Vector3> getVelocity,
      Func<Vector3, Vector3?> nextPosition) {
      int count = 0;
      // At most 9 new positions are tried, and a null or unchanged next position ends the search
      // at the current one.
      while (!BB(endPos, ballPos, getVelocity(ballPos))
             && (count += 1) < 10) {
        Vector3? nextBallPos = nextPosition(ballPos);
        if (nextBallPos == null
            || nextBallPos == ballPos) {
          return ballPos;
        }

        ballPos = nextBallPos.Value;
      }

      return ballPos;
    }

    public static bool BB(Vector3 endPos, Vector3 ballPos, Vector3 velocity) {
      // Any exception is counted as a pass, which ends the DB, EB and QYC.ExtendArcTime loops that
      // retry while BB is false.
      try {
        float time = AB(endPos, ballPos);
        return BB(
          endPos,
          velocity,
          time);
      } catch // Don't know why this would ever happen but it has.
        {
        return true;
      }
    }

    public static bool BB(Vector3 endPos, Vector3 velocity, float time) {
      try {
        float dist = XK.DB(velocity, endPos.y, time);
        return dist > 3.204f;
      } catch // Don't know why this would ever happen but it has.
        {
        return true;
      }
    }


    private static float GetInitialDistance(Vector3 position, Vector3 ballPos, Vector3 ballVelocity) {
      Vector3 velocity = ballVelocity;
      var angle = Mathf.Tan(velocity.x / velocity.z);
      float initialDist = position.z * Mathf.Cos(angle);
      return GK.FB(GK.AB(initialDist), 0.0001f);
    }
  }
}
