/*
 * Application exception for an unsupported aspect ratio, with the ratio and width-by-height
 * resolution filled into its message.
 */
using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity
{
    public class AspectRatioNotSupportedException : ApplicationException
    {
        public AspectRatioNotSupportedException(float ratio, float width, float height)
            : base("The aspect ratio [{0}] for resolution [{1}x{2}] is not supported.".Fill(ratio, width, height))
        {
        }
    }
}
