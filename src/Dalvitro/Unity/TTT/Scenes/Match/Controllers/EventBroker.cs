/*
 * Converts rally happenings (a player striking the ball, or the ball touching a collider) into
 * umpire events, using callbacks that report the current server and hitter. A serving flag decides
 * whether a hit is judged against the server or the hitter. It is set at construction and by
 * PointComplete or ReplayPoint, and cleared by GoodService.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.PointRules.Events;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class EventBroker
    {
        private readonly IPlayer player1;
        private readonly IPlayer player2;
        private readonly Func<IPlayer> getServer;
        private readonly Func<IPlayer> getHitter;
        private bool serving;
        
        public EventBroker(IPlayer player1, IPlayer player2, Func<IPlayer> getServer, Func<IPlayer> getHitter)
        {
            this.player1 = player1;
            this.player2 = player2;
            this.getServer = getServer;
            this.getHitter = getHitter;
            serving = true;
        }

        public IUmpireEvent BallHitBy(IPlayer player)
        {
            if (serving)
                return getServer() == player ? (IUmpireEvent)new ServerHitsTheBall() : new ReceiverHitsTheBall();
            return getHitter() == player ? (IUmpireEvent)new HitterHitsTheBall() : new ReceiverHitsTheBall();
        }

        public IUmpireEvent ColliderHit(CollidableObjects collidedWith)
        {
            switch (collidedWith)
            {
                case CollidableObjects.Net: return new BallHitsTheNet();
                case CollidableObjects.NearSide:
                case CollidableObjects.NearSideEdge:
                    // The near side counts as the hitter's own only when player1 hit last, and the
                    // far side only when player2 did; otherwise the break falls through to the
                    // receiver's-side event.
                    if (getHitter() == player1)
                        return new BallHitsTheHittersSideOfTheTable();
                    break;
                case CollidableObjects.FarSide:
                    if (getHitter() == player2)
                        return new BallHitsTheHittersSideOfTheTable();
                    break;
                default:
                    return new BallGoesOutOfBounds();
            }
            return new BallHitsTheReceiversSideOfTheTable();
        }

        public void GoodService()
        {
            serving = false;
        }
        
        public void PointComplete()
        {
            serving = true;
        }
        
        public void ReplayPoint()
        {
            serving = true;
        }
    }
}
