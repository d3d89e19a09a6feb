/*
 * RCD derives from NXB and implements IDisposable, but its constructor, Dispose and every public
 * method have empty bodies, so each call returns without doing anything.
 */
using System;
using Lanrimex.Core;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class RCD : NXB, IDisposable 
  {
    public RCD() {}

    public void Dispose() {}

    public void OC() {}

    public void PC() {}

    public void QC(Func<Vector3> func, Func<Vector3> func_2, Action<Vector3> action, Action action_2, Action<Vector3> action_3) {}

    public void RC() {}

    public void NC(FJD obj) {}
  }
}
