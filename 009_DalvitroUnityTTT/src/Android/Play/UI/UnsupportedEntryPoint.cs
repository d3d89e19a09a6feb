using Dalvitro.Unity.TTT.Runtime;
using Dalvitro.Unity.TTT.UI.en;
using UnityEngine;
using Lanrimex.Core.Audio;

namespace Dalvitro.Unity.TTT.Android.Play.UI
{
    [DisableFastDev]
    public class UnsupportedEntryPoint : Dalvitro.Unity.TTT.Runtime.UnsupportedEntryPoint
    {
        protected override INavigator CreateNavigator()
        {
            // The unsupported-device scene uses the same Android factory and English translations
            // as the other scenes.
            return new ScreenNavigator (new AndroidScreenFactory (new Dalvitro.Unity.TTT.UI.en.Translations()));
        }
    }
}
