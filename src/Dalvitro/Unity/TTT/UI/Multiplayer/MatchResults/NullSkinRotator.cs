/*
 * Skin rotator with no animation: Animate invokes the completion callback at once, and Dispose
 * does nothing.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    using System;

    public class NullSkinRotator : ISkinRotator, IDisposable
    {
        public void Dispose() {}
        
        public void Animate(Action oc)
        {
            oc();
        }
    }
}
