/*
 * Returns Type.FullName, the namespace-qualified name, which is null for generic type parameters;
 * a null type throws.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class TypeNames
    {
        public static string Of(Type type)
        {
            return type.FullName;
        }
    }
}
