/*
 * Hands the multiplayer base class a builder that wraps a screen factory with English translations
 * in service registrations.
 */
using Dalvitro.Unity.TTT.Runtime;
using Dalvitro.Unity.TTT.UI.en;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Android.Play.UI
{
    [DisableFastDev]
    public class MultiplayerEntryPoint : Dalvitro.Unity.TTT.Multiplayer.MultiplayerEntryPointBase
    {
        /// <summary>
        /// Each call of this lambda builds a fresh factory and translations object.
        /// </summary>
        public MultiplayerEntryPoint() : base(() =>
        {
            // The multiplayer scene gets the Android factory.
            return new ServiceRegistrations (new Commons.UI.ScreenFactory (new Dalvitro.Unity.TTT.UI.en.Translations()));
        })
        {
        }
    }
}
