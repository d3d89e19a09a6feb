/*
 * Attribute that takes a single string argument; the constructor keeps no state from it.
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
