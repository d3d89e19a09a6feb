/*
 * Byte codes for control message kinds: standard, ack, time request, time response.
 */
namespace Lanrimex.Core.Networking
{
    public class CtrlIds
    {
        public const byte Ack = 1;
        public const byte Std = 0;
        public const byte TimeRequest = 2;
        public const byte TimeResponse = 3;
    }
}
