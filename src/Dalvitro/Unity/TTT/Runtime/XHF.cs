/*
 * Member-less marker attribute for classes, structs and interfaces, once per type.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public sealed class XHF : Attribute
    {
    }
}
