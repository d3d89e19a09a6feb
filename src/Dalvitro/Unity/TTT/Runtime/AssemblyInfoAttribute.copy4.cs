/*
 * Declares an internal attribute whose constructor takes a string and keeps nothing, so applying
 * it records only its presence and its argument in metadata.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
