/*
 * Published by the session factory when it is not online; it carries no data.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OnlineUnavailableMessage : Message
    {
    }
}
