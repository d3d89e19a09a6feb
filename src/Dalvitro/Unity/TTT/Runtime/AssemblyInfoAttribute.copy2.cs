/*
 * Declares an internal attribute whose constructor accepts a string and discards it.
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
