/*
 * Shows no unlicensed message and calls onComplete at once through InvokeIfNotNull, so the caller
 * continues straight away.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public class NullUnlicensedMessageScreen : IUnlicensedMessageScreen
    {
        public void Display(Action onComplete)
        {
            onComplete.InvokeIfNotNull();
        }
    }
}
