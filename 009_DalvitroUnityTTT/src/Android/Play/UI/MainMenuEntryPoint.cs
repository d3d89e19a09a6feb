using Dalvitro.Unity.TTT.Runtime;
using Dalvitro.Unity.TTT.UI.en;
using UnityEngine;
using Dalvitro.Unity.TTT.Android.Play;

namespace Dalvitro.Unity.TTT.Android.Play.UI
{
    [DisableFastDev]
    public class MainMenuEntryPoint : Dalvitro.Unity.TTT.Runtime.MainMenuEntryPoint
    {
        protected override INavigator CreateNavigator()
        {
            // Builds the navigator for the menu scene with the Android screen factory and the
            // English translations.
            return new ScreenNavigator (new AndroidScreenFactory (new Dalvitro.Unity.TTT.UI.en.Translations()));
        }
    }
}
