/*
 * Application exception for a missing asset, carrying the caller's message unchanged.
 */
using System;

namespace Dalvitro.Unity
{
    public class MissingAssetException : ApplicationException
    {
        public MissingAssetException(string message) : base(message)
        {
        }
    }
}
