/*
 * Member-less marker attribute usable once on parameters, fields, properties, methods or
 * delegates, and inherited.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property |
                    AttributeTargets.Method | AttributeTargets.Delegate,
        AllowMultiple = false, Inherited = true)]
    public sealed class VHF : Attribute
    {
    }
}
