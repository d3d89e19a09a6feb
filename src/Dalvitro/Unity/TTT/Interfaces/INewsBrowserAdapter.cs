using System;
using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Interfaces
{
    // ReSharper disable once MemberCanBeInternal
    public interface INewsBrowserAdapter
    {
        /// <summary>
        /// Launch news browser.
        /// </summary>
        void Display(string url, Action<bool> oc);
    }
}
