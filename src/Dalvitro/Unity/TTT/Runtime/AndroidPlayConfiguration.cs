/*
 * Supplies the fixed Android Play configuration address through the overridden NB property of HNB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AndroidPlayConfiguration : HNB
    {
        public AndroidPlayConfiguration()
        {
        }

        public override string NB
        {
            get
            {
                return "http://www.config-host.example/config/currentVersion/Android-Play.htm";
            }
        }
    }
}
