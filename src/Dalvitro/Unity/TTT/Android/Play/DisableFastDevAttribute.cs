/*
 * A marker attribute with no data, allowed on classes only.
 */
using System;

namespace Dalvitro.Unity.TTT.Android.Play
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DisableFastDevAttribute : Attribute
    {
    }
}
