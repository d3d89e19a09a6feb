/*
 * Hands out ids 1, 2, 3 and so on, one per Next call.
 */
namespace Lanrimex.Core.Networking
{
    public class Sequencer
    {
        private uint id;

        public uint Next()
        {
            return ++id;
        }
    }
}
