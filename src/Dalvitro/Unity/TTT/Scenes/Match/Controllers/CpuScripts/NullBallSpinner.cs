/*
 * Implements IBallSpinner with empty members, so a caller can hold a spinner that ignores start,
 * stop, pause and table hits and never invokes the callbacks it is given.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
  public class NullBallSpinner: IBallSpinner
  {
    public void Dispose() {}

    public void Pause() {}

    public void Resume() {}

    public void Start(Func<Vector3> getPosition, Func<Vector3> getVelocity, Action<Vector3> addSpin, Action spinComplete,
      Action<Vector3> spinTargetPosition) {}

    public void Stop() {}

    public void HitTable(IBall ball) {}
  }
}
