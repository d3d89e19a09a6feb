/*
 * Application exception for a missing instance, carrying the caller's message unchanged.
 */
using System;

namespace Dalvitro.Unity
{
    public class MissingInstanceException : ApplicationException
    {
        public MissingInstanceException(string message) : base(message)
        {
        }
    }
}
