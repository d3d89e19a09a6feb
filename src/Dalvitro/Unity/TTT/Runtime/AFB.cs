using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Loads the skins of a bat: ML ties it to the bat, KL tells whether a skin is there, LL
    /// loads and NL unloads.
    /// </summary>
    public interface AFB
    {
        bool KL(int skin);

        void LL();

        void ML(MFB bat);

        void NL(Action callback = null);
    }
}
