/*
 * A Panel subclass that adds no members or behaviour of its own.
 */
using CoreUI = Lanrimex.Unity.Core.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OptionsView : CoreUI.Panel
    {
        public OptionsView()
        {
        }
    }
}
