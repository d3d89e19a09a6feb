/*
 * State change handler whose Dispose and Reset do nothing.
 */
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
  public class NullStateChangeHandler : IStateChangeHandler, IDisposable
  {
    public void Dispose()
    {
    }

    public void Reset()
    {
    }
  }
}
