
/*
 * Broadcast event with a player id and game mode; IsCareer is computed as the negation of
 * IsQuickGame, so exactly one of them is true.
 */
namespace Dalvitro.Unity.TTT.BroadcastEvents
{
    public class PlayerHitBallEvent : IBroadcastEvent
    {
        public PlayerHitBallEvent(int playerId, bool isQuickGame)
        {
            PlayerId = playerId;
            IsQuickGame = isQuickGame;
        }

        public bool IsCareer => !IsQuickGame;
        public bool IsQuickGame { get; private set; }
        public int PlayerId { get; private set; }
    }
}
