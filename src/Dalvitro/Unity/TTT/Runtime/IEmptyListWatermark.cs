using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// What a list shows when it has no rows.
    /// </summary>
    public interface IEmptyListWatermark : IDisposable
    {
        void Display(ISceneNode parent);
    }
}
