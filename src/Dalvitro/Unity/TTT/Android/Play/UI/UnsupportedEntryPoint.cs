/*
 * Passes the unsupported entry point base class a delegate that builds service registrations from
 * a Commons.UI screen factory given English translations.
 */
using Dalvitro.Unity.TTT.Runtime;
using Dalvitro.Unity.TTT.UI.en;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Android.Play.UI
{
    [DisableFastDev]
    public class UnsupportedEntryPoint : Dalvitro.Unity.TTT.EntryPoints.UnsupportedEntryPointBase
    {
        public UnsupportedEntryPoint() : base(() =>
        {
            return new ServiceRegistrations (new Commons.UI.ScreenFactory (new Dalvitro.Unity.TTT.UI.en.Translations()));
        })
        {
        }
    }
}
