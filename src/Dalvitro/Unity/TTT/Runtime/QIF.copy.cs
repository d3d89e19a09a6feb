/*
 * Marker attribute without members for methods and parameters, inherited.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
    public sealed class QIF : Attribute
    {
    }
}
