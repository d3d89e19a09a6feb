/*
 * Tracks a JHB's movement by sampling its CM on each ZC.YC.FC callback, until Dispose
 * unsubscribes.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System;
  using UnityEngine;
  public sealed class TJE : IDisposable {
    public TJE(JHB target) {
      cube = target;
      ZC.YC.FC += RecordPosition;
    }
    void RecordPosition() {
      previousPosition = currentPosition;
      currentPosition = cube.CM;
    }
    public void Dispose() {
      ZC.YC.FC -= RecordPosition;
    }
    public Vector3 EB() {
      // Until two samples exist, previousPosition is null and the raw position is returned rather
      // than a delta.
      if (!previousPosition.HasValue) {
        return cube.CM;
      }
      var previous = previousPosition.Value;
      var current = cube.CM;
      var delta = current - previous;
      return delta;
    }
    readonly JHB cube;
    Vector3? previousPosition;
    Vector3? currentPosition;
  }
}
