/*
 * Voice chat widget whose fades ignore their time; any other behaviour comes from the NullInstance
 * base class.
 */
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    public class NullVoiceChat : NullInstance, IVoiceChat
    {
        public void FadeIn(float time)
        {
        }

        public void FadeOut(float time)
        {
        }
    }
}
