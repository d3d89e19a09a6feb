using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The body of a character that stands in a menu scene.
    /// </summary>
    public interface WJB : IDisposable
    {
    }
}
