using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The renderer of a scrolling list, handed to the content provider with each row it fills.
    /// </summary>
    public interface IListNodeRenderer : IDisposable
    {
    }
}
