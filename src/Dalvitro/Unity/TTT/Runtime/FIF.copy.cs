/*
 * Marker attribute with no members, applicable only to methods.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class FIF : Attribute
    {
    }
}
