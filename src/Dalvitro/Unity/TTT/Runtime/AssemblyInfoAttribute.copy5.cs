/*
 * Attribute taking one string argument, which the constructor ignores and never stores.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
