/*
 * A MOE variant that passes "continue" as the third base argument and forwards every other
 * argument unchanged, keeping the same defaults.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;
    using System.Runtime.CompilerServices;

    public sealed class NOE : MOE
    {
        public NOE(string a, string b, Action c, float d = 15f, YD e = null, bool f = true, YH? g = new YH?(), Action h = null) : base(a, b, "continue", c, d, e, f, g, h)
        {
        }
    }
}
