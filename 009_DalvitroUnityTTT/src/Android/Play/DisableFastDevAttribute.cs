using System;

namespace Dalvitro.Unity.TTT.Android.Play
{
    /// <summary>
    /// Marks an entry point that always takes the full start-up path.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DisableFastDevAttribute : Attribute
    {
    }
}
