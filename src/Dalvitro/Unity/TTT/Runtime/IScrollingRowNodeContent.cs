using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The content of one list row: the data index it shows and the row node it is placed under.
    /// </summary>
    public interface IScrollingRowNodeContent : IDisposable
    {
        int DataIndex { get; }

        void SetParent(ISceneNode parent);
    }
}
