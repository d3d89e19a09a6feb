/*
 * Never shows the page at url and passes true to oc at once through InvokeIfNotNull.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public class NullNewsBrowserAdpater : INewsBrowserAdapter
    {
        public void Display(string url, Action<bool> oc)
        {
            oc.InvokeIfNotNull(true);
        }
    }
}
