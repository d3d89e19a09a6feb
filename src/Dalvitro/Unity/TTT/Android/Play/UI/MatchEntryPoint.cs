/*
 * Passes the match entry point base class a delegate that builds service registrations from a
 * Commons.UI screen factory given English translations.
 */
using Dalvitro.Unity.TTT.Runtime;
using Dalvitro.Unity.TTT.UI.en;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Android.Play.UI
{
    [DisableFastDev]
    public class MatchEntryPoint : Dalvitro.Unity.TTT.EntryPoints.MatchEntryPointBase
    {
        public MatchEntryPoint() : base(() =>
        {
            return new ServiceRegistrations (new Commons.UI.ScreenFactory (new Dalvitro.Unity.TTT.UI.en.Translations()));
        })
        {
        }
    }
}
