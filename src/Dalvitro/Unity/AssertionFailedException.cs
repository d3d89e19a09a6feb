/*
 * Application exception for a failed assertion, carrying the caller's message unchanged.
 */
using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity
{
    public class AssertionFailedException : ApplicationException
    {
        public AssertionFailedException(string message) : base(message)
        {
        }
    }
}
