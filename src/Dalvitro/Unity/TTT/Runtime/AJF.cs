/*
 * Exception type with only a parameterless constructor; BJF derives from it.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public class AJF : ApplicationException
    {
        public AJF()
        {
        }
    }
}
