/*
 * Last step of the chain: GB takes an Action<A> and returns a VAB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface UAB<A> where A : IHF
    {
        VAB GB(System.Action<A> p0);

        void HB();
    }
}
