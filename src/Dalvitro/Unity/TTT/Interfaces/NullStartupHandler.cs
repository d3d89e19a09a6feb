/*
 * Startup handler that returns false from both OnStartup and OnResume and does no other work.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
    public class NullStartupHandler : IStartupHandler
    {
        private int count;

        public bool OnResume()
        {
            return false;
        }

        public bool OnStartup()
        {
            return false;
        }
    }
}
