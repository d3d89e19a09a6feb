/*
 * Application exception whose message reports the unsupported width and height resolution values.
 */
using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity
{
    public class ResolutionNotSupportedException : ApplicationException
    {
        public ResolutionNotSupportedException(float width, float height)
            : base("The resolution [{0}x{1}] is not supported.".Fill(width, height))
        {
        }
    }
}
