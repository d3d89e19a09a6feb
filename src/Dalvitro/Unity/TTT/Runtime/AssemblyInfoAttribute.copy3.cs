/*
 * Hides the assembly's types from COM and tags the assembly once with the assembly-only,
 * non-inherited attribute declared below.
 */
using System;
using System.Runtime.InteropServices;
using Dalvitro.Unity.TTT.Runtime;

[assembly: ComVisible(false)]
[assembly: AssemblyInfo("test")]

namespace Dalvitro.Unity.TTT.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = false)]
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
            
        }
    }
}
