/*
 * Shows a panel at the right edge with a clickable title, and when either player signals ready it
 * widens to show a countdown timer. Create builds a TimedClearPanelPresenter from the network and
 * callbacks and hands it to the private constructor, which sets itself as that presenter's View.
 * Title clicks go to presenter.Ready and the timer's end goes to presenter.CountdownCompleted. The
 * presenter then calls back into P1ReadyFirst, P1ReadySecond, P2ReadyFirst, StartTimer, StopTimer
 * and StopAllActions. Construction leaves the panel off screen to the right, so AnimateIn has to
 * run before anything is visible.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.Widget
{
   public class TimedClearPanel : ITimedClearPanel, IDisposable, ITimedClearPanelPresentable
   {
      /// <summary>
      /// This is static, so it is computed once for the type. Both ready-first paths move the panel
      /// left by this amount and move the title, a child of the panel, right by the same amount.
      /// </summary>
      private static readonly float expandWidth = YScreen.RightSafeArea + 90.SX();
      private readonly int p1ReadyFirstTime;
      private readonly int p2ReadyFirstTime;
      private readonly ITimedClearPanelPresenter presenter;
      private readonly MultiplayerTimer timer;
      private Label title;
      private readonly float width;
      private readonly float yFromBottom;
      private readonly IInstance parent;
      private readonly float zOrder;
      private RightClearPanel panel;
      private float textPosX;


      public static ITimedClearPanel Create(string text,
         int p1ReadyFirstTime,
         int p2ReadyFirstTime,
         float width,
         INetwork network,
         Action onP1Ready,
         Action onReady,
         Action onTimedOut,
         float yFromBottom,
         IInstance parent = null,
         float zOrder = 0
         )
      {
         return new TimedClearPanel(
            new TimedClearPanelPresenter(network, onP1Ready, onReady, onTimedOut),
            text,
            p1ReadyFirstTime,
            p2ReadyFirstTime,
            width,
            yFromBottom,
            parent,
            zOrder);
      }

      private TimedClearPanel(
         ITimedClearPanelPresenter presenter,
         string text,
         int p1ReadyFirstTime,
         int p2ReadyFirstTime,
         float width,
         float yFromBottom,
         IInstance parent = null,
         float zOrder = 0
         )
      {
         this.presenter = presenter;
         this.p1ReadyFirstTime = p1ReadyFirstTime;
         this.p2ReadyFirstTime = p2ReadyFirstTime;
         this.width = width;
         this.yFromBottom = yFromBottom;
         this.parent = parent;
         this.zOrder = zOrder;

         presenter.View = this;
         title = Label.Create("Title", text, Styles.TitleBlue, fontSize: 72.SX(), strokeSize: 4.32F.SX());
         // The timer starts out with the P1 time, and AddTimerToPanel sets the real time later for
         // whichever player was first. When it ends, the presenter decides between the timed-out
         // and ready outcomes.
         timer = new MultiplayerTimer("Timer", p1ReadyFirstTime, ended: presenter.CountdownCompleted, localScale: new Vector3(0.35F.SX(), 0.35F.SY(), 1));

         // The open width grows with the title's measured width, so longer text gives a wider
         // panel.
         var openWidth = YScreen.RightSafeArea + 26 + 200.SX() + title.Size.Width / 1.SX() + 20;
         panel = new RightClearPanel("TimedClearPanel", openWidth, yFromBottom, title, parent, zOrder);
         title.Parent = panel;
         title.LocalPosition = new SPoint(26, 70);
         title.ZOrder = zOrder + Label.AddZIndexDebugValue(0.1f);
         // AnimateIn uses this, plus the safe-area margin, as the distance to slide in.
         textPosX = title.Size.Width + 46.SX();

         // Every click is forwarded, and the presenter's current state decides whether it has any
         // effect.
         title.MakeClickableWithAnimation(presenter.Ready);
         panel.MoveOffScreenRight();
      }

      /// <summary>
      /// The panel is reset off screen first, so every call slides the same distance (textPosX +
      /// RightSafeArea) over 0.4 s. It then calls oc when the slide completes.
      /// </summary>
      public void AnimateIn(Action oc = null)
      {
         panel.MoveOffScreenRight();
         panel.Enable(0);
         panel.MoveAdd(easeType: iTween.EaseType.easeInOutQuad, time: 0.4F, x: -(textPosX + YScreen.RightSafeArea), onComplete: oc);
      }

      public void AnimateOut()
      {
         // Switching the presenter to its stopped state calls StopAllActions on this panel before
         // the slide-out starts, and from then on ready and timeout events do nothing.
         presenter.Stop();
         panel.AnimateOut(0, 0.4F);
      }

      public void AnimateOutDownwards()
      {
         presenter.Stop();
         panel.AnimateOutDownwards(0, 0.3f);
      }

      public void Dispose()
      {
         // Disposes the panel, the timer and the presenter, each only if it is not null.
         panel.DisposeIfNotNull();
         timer.DisposeIfNotNull();
         presenter.DisposeIfNotNull();
      }

      public void ForceReady()
      {
         presenter.Ready();
      }

      /// <summary>
      /// The timer gets its time and is revealed here but is not started. The presenter calls
      /// StartTimer once the network acknowledges the local ready command.
      /// </summary>
      public void P1ReadyFirst()
      {
         title.StopBeingClickable();
         AddTimerToPanel(p1ReadyFirstTime);
         panel.MoveAdd(time: 0.3f, x: -expandWidth);
         title.MoveAdd(time: 0.3f, x: expandWidth);
         timer.SetVolume(1f);
         timer.FadeTo(1, time: 0.15f, delay: 0.2f);
      }

      /// <summary>
      /// The remote player was already ready and the timer was running, so the countdown is halted
      /// and no further clicks are accepted.
      /// </summary>
      public void P1ReadySecond()
      {
         timer.Stop();
         title.StopBeingClickable();
      }

      /// <summary>
      /// Unlike the local-first path, the countdown starts at once here. The title stays clickable
      /// so the local player can still confirm.
      /// </summary>
      public void P2ReadyFirst()
      {
         AddTimerToPanel(p2ReadyFirstTime);
         panel.MoveAdd(time: 0.3f, x: -expandWidth);
         title.MoveAdd(time: 0.3f, x: expandWidth);
         timer.Start();
         timer.SetVolume(1f);
         timer.FadeTo(1, time: 0.15f, delay: 0.2f);
      }

      public void StartTimer()
      {
         timer.Start();
      }

      public void StopAllActions()
      {
         title.StopBeingClickable();
         timer.Stop();
         panel.StopAllTweens();
      }

      public void StopTimer()
      {
         timer.Stop();
      }

      /// <summary>
      /// Reparents the timer under the panel at a fixed local position, after setting its countdown
      /// length.
      /// </summary>
      private void AddTimerToPanel(int time)
      {
         timer.SetTime(time);
         timer.Parent = panel;
         timer.LocalPosition = new SPoint(60, 49);
      }
   }
}
