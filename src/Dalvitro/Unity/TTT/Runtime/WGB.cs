/*
 * Single-method contract: MC returns an AJB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface WGB
    {
        AJB MC();
    }
}
