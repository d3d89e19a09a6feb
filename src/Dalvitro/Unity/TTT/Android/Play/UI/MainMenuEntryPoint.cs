using Dalvitro.Unity.TTT.Runtime;
using Dalvitro.Unity.TTT.UI.en;
using UnityEngine;
using Dalvitro.Unity.TTT.Android.Play;

namespace Dalvitro.Unity.TTT.Android.Play.UI
{
    [DisableFastDev]
    public class MainMenuEntryPoint : Dalvitro.Unity.TTT.EntryPoints.MainMenuEntryPointBase
    {
        public MainMenuEntryPoint() : base(() =>
        {
            // Registers the Play services for the menu scene with the Android screen factory and the
            // English translations.
            return new ServiceRegistrations (new Commons.UI.ScreenFactory (new Dalvitro.Unity.TTT.UI.en.Translations()));
        })
        {
        }
    }
}
