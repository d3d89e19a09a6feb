/*
 * Groups a match's two player controllers. It either fans a call out to both or routes one event
 * to a named player and another to the opponent. Players are matched by reference against each
 * controller's Player, and indexes only as 1 or 2; anything else throws ArgumentException. Dispose
 * disposes both controllers.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
    public class PlayerControllers : IDisposable
    {
        public IPlayerController this[IPlayer player]
        {
            get
            {
                // controller1 is checked first, so it wins if both controllers hold the same
                // player.
                if (player == controller1.Player) return controller1;
                if (player == controller2.Player) return controller2;
                throw new ArgumentException("Unknown player: " + player);
            }
        }

        public IPlayerController this[int i]
        {
            get
            {
                // Indexes are 1-based; 0 throws.
                if (i == 1)
                    return controller1;
                if (i == 2)
                    return controller2;
                throw new ArgumentException("Unknown player: " + i);
            }
        }
        public PlayerControllers(IPlayerController controller1, IPlayerController controller2)
        {
            this.controller1 = controller1;
            this.controller2 = controller2;
        }

        public void Dispose()
        {
            controller1.DisposeIfNotNull();
            controller2.DisposeIfNotNull();
        }

        public void HideBats()
        {
            controller1.HideBat();
            controller2.HideBat();
        }

        public void PassEvent(IPlayerEvent @event, float delay = 0)
        {
            Action action = () =>
            {
                // controller1 always handles the event before controller2.
                controller1.Handle(@event);
                controller2.Handle(@event);
            };

            // Only a delay of exactly 0 runs at once; any other value, including a negative one,
            // goes through Wait.For.
            if (delay == 0)
                action();
            else
                Wait.For(delay).Then(action);
        }

        public void PassEvent(IPlayerEvent playersEvent, IPlayer to, IPlayerEvent andTellTheOtherPlayer)
        {
            // The named player handles its event before the other player handles theirs.
            this[to].Handle(playersEvent);
            OtherPlayersController(to).Handle(andTellTheOtherPlayer);
        }

        public void PassEvent(IPlayerEvent otherPlayersEvent, IPlayer toThePlayerWhoIsnt)
        {
            // Only the opponent of the given player is told; the given player gets nothing.
            OtherPlayersController(toThePlayerWhoIsnt).Handle(otherPlayersEvent);
        }

        public void Pause()
        {
            controller1.Pause();
            controller2.Pause();
        }

        public void Reset()
        {
            controller1.Reset();
            controller2.Reset();
        }

        public void Resume()
        {
            controller1.Resume();
            controller2.Resume();
        }

        public void ResumeVisual()
        {
            controller1.ResumeVisual();
            controller2.ResumeVisual();
        }

        public void SetBall(IBall ball)
        {
            controller1.SetBall(ball);
            controller2.SetBall(ball);
        }

        public void ShowBats()
        {
            controller1.ShowBat();
            controller2.ShowBat();
        }

        private IPlayerController OtherPlayersController(IPlayer player)
        {
            if (player == controller1.Player) return controller2;
            if (player == controller2.Player) return controller1;
            throw new ArgumentException("Unknown player: " + player);
        }

        private readonly IPlayerController controller1;
        private readonly IPlayerController controller2;
    }
}
