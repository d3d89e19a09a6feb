/*
 * Tracks the two-player "ready to continue" handshake with a small state machine and turns it into
 * view calls and the three callbacks. Local readiness arrives through Ready, remote readiness as a
 * ReadyToContinueCommand from the network, and timer expiry through CountdownCompleted. Each is
 * passed to the current State, whose constructors and overrides replace p.state and drive the
 * view. View must be set before Ready, Stop or an incoming command, because the state constructors
 * call it.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.UI.Widget
{
   public class TimedClearPanelPresenter : ITimedClearPanelPresenter, IDisposable
   {
      private readonly ActionsToken disposeToken;
      private readonly INetwork network;
      private readonly Action onBothReady;
      private readonly Action onP1Ready;
      private readonly Action onTimedOut;
      private State state;

      public TimedClearPanelPresenter(
         INetwork network,
         Action onP1Ready,
         Action onBothReady,
         Action onTimedOut)
      {
         this.network = network;
         this.onP1Ready = onP1Ready;
         this.onBothReady = onBothReady;
         this.onTimedOut = onTimedOut;

         disposeToken = new ActionsToken();
         state = new Default(this);
         // The subscription is tied to disposeToken, so Dispose releases it.
         network.SubscribeTo<ReadyToContinueCommand>(OnCommandReceived, disposeToken);
      }

      public ITimedClearPanelPresentable View { private get; set; }

      public void CountdownCompleted()
      {
         // Unsubscribing first means a remote ready that arrives after the countdown ends can no
         // longer change the outcome.
         network.UnsubscribeFrom<ReadyToContinueCommand>(OnCommandReceived);
         state.CountdownCompleted();
      }

      public void Dispose()
      {
         disposeToken.Dispose();
      }

      public void Ready()
      {
         state.P1Ready();
      }

      public void Stop()
      {
         state = new Stopped(this);
      }

      private void OnCommandReceived(ReadyToContinueCommand cmd)
      {
         // Only the first remote command counts, and any duplicates after it are ignored.
         network.UnsubscribeFrom<ReadyToContinueCommand>(OnCommandReceived);
         state.P2Ready();
      }


      private abstract class State
      {
         protected readonly TimedClearPanelPresenter p;

         protected State(TimedClearPanelPresenter presenter)
         {
            p = presenter;
         }

         public virtual void CountdownCompleted() { }

         public virtual void P1Ready() { }

         public virtual void P2Ready() { }
      }

      /// <summary>
      /// Neither player is ready yet. A timeout here reports onTimedOut directly.
      /// </summary>
      private class Default : State
      {
         public Default(TimedClearPanelPresenter presenter) : base(presenter) { }

         public override void CountdownCompleted()
         {
            p.onTimedOut();
         }

         public override void P1Ready()
         {
            p.state = new P1ReadyFirst(p);
         }

         public override void P2Ready()
         {
            p.state = new P2ReadyFirst(p);
         }
      }

      /// <summary>
      /// Every event falls through to the base no-ops, so once stopped the presenter ignores all
      /// further input.
      /// </summary>
      private class Stopped : State
      {
         public Stopped(TimedClearPanelPresenter presenter) : base(presenter)
         {
            p.View.StopAllActions();
         }
      }

      /// <summary>
      /// The local player confirmed first. The constructor fires onP1Ready, updates the view and
      /// sends the command. There is no P1Ready override, so repeated clicks do nothing.
      /// </summary>
      private class P1ReadyFirst : State
      {
         private readonly ReadyToContinueCommand command;
         private bool bothReady;

         public P1ReadyFirst(TimedClearPanelPresenter presenter) : base(presenter)
         {
            p.onP1Ready();
            p.View.P1ReadyFirst();
            command = new ReadyToContinueCommand();
            command.Acked += OnCommandAcked;
            p.network.Send(command);
         }

         public override void CountdownCompleted()
         {
            if (command != null)
            {
               // Cancels the pending ready command before reporting the timeout.
               command.Cancel();
            }

            p.onTimedOut();
         }

         public override void P2Ready()
         {
            // This flag stops a later acknowledgement from restarting the timer after both players
            // are ready.
            bothReady = true;
            p.View.StopTimer();
            p.onBothReady();
         }

         private void OnCommandAcked(ICommand cmd)
         {
            // The acknowledgement can arrive after Stop, a timeout or the remote ready, and in any
            // of those cases the timer must not start.
            if (p.state != this || bothReady)
            {
               return;
            }

            p.View.StartTimer();
         }
      }

      /// <summary>
      /// The remote player confirmed first and the view's countdown is already running. onBothReady
      /// fires only after the network acknowledges the local command.
      /// </summary>
      private class P2ReadyFirst : State
      {
         private ReadyToContinueCommand command;

         public P2ReadyFirst(TimedClearPanelPresenter presenter) : base(presenter)
         {
            p.View.P2ReadyFirst();
         }

         public override void CountdownCompleted()
         {
            if (command != null)
            {
               command.Cancel();
            }

            p.onTimedOut();
         }

         public override void P1Ready()
         {
            // A non-null command means the local ready was already sent, so later clicks send
            // nothing more.
            if (command != null)
            {
               return;
            }

            p.onP1Ready();
            p.View.P1ReadySecond();
            command = new ReadyToContinueCommand();
            command.Acked += OnCommandAcked;
            p.network.Send(command);
         }

         private void OnCommandAcked(ICommand cmd)
         {
            // This ignores an acknowledgement that arrives after Stop has replaced this state.
            if (p.state != this)
            {
               return;
            }

            p.onBothReady();
         }
      }
   }
}
