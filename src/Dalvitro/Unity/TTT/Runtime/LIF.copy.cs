/*
 * Marker attribute without members, allowed on parameters only.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class LIF : Attribute
    {
    }
}
