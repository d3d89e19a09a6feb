using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Cloud-backed settings: HB is the local store, PB and RB write values, SB watches a key for
    /// changes and TB stops watching it.
    /// </summary>
    public interface VS
    {
        WNB HB { get; }

        void PB(string key, int value);

        void RB(string key, string value);

        void SB(string key, Action callback, DisposalHub scope = null);

        void TB(string key, Action callback);
    }
}
