/*
 * Bit flags for kinds of implicit use. Default combines Access, Assign and fixed-signature
 * instantiation, so 1 | 2 | 4 gives 7.
 */
using System;

namespace Dalvitro.Unity.Design
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8
    }
}
