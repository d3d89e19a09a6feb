/*
 * Store contract shared by PSD and QSD: QSD listens on GD, and PSD routes the CareerStatus key to
 * HD and LD.
 */
using System;
using Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface MSD
    {
        event Action<string[]> GD;
        string HD();
        string ID(string key);
        void JD();
        void KD();
        void LD(string value);
        void MD(string key, string value);
    }
}
