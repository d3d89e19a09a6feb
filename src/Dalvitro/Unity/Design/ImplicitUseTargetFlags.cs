/*
 * Bit flags for implicit-use targets. WithMembers sets both bits, giving the value 3.
 */
using System;

namespace Dalvitro.Unity.Design
{
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members
    }
}
