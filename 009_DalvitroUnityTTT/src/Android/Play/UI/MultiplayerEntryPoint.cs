using Dalvitro.Unity.TTT.Runtime;
using Dalvitro.Unity.TTT.UI.en;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Android.Play.UI
{
    [DisableFastDev]
    public class MultiplayerEntryPoint : Dalvitro.Unity.TTT.Runtime.MultiplayerEntryPoint
    {
        protected override INavigator CreateNavigator()
        {
            // The multiplayer scene gets the Android factory, whose online lobby is the
            // MultiplayerMenu below.
            return new ScreenNavigator (new AndroidScreenFactory (new Dalvitro.Unity.TTT.UI.en.Translations()));
        }
    }
}
