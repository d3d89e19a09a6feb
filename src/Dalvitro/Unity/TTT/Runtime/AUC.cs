/*
 * Drives a UAD for one side of play. When the UAD calls OnTimerComplete while the object is
 * enabled and the factored duration is 0.25 or less, it fires the hurry callback and passes that
 * duration to an MDB pattern, and the pattern's finish runs the complete callback. LB chooses the
 * MB or NB setup, which differ in pattern, rules, play check and starting seconds. Factor divides
 * seconds by 30 at construction and on each NU event, and _timer.MB follows the result. The public
 * methods set _enabled and _running and call the timer in fixed orders, and Dispose removes the NU
 * subscription.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System;

   public sealed class AUC : IDisposable
   {
      private readonly Func<bool> _canPlay;

      private readonly Action _onComplete;

      private readonly Action _onHurry;

      private readonly MDB _pattern;

      private readonly UAD _timer;

      private bool _calculating;

      private float _duration;

      private bool _enabled;

      private bool _running;

      private AUC(QD ball,
                  MDB pattern,
                  HEB rules,
                  Func<bool> canPlay,
                  Action onHurry,
                  Action onComplete,
                  float initial)
      {
         _onHurry = onHurry;
         _onComplete = onComplete;
         _pattern = pattern;
         _canPlay = canPlay;
         // The timer gets OnTimerComplete as its completion callback, so the hurry flow starts
         // from the timer and not from the public methods.
         _timer = new UAD(ball, rules, OnTimerComplete);

         // This subscription is removed in Dispose; without Dispose, OnAimCalculated stays
         // attached.
         BD.AD.WC<NU>(OnAimCalculated, null);

         _timer.MB = _duration = Factor(initial);
      }

      public static AUC LB(bool left, QD ball, Action hurry, Action complete)
      {
         return left ? NB(ball, hurry, complete) : MB(ball, hurry, complete);
      }

      public static AUC MB(QD ball, Action hurry, Action complete)
      {
         return new AUC(ball,
                        new BUC(),
                        new JEB(),
                        () => JPB.QB.VB > 0,
                        hurry,
                        complete,
                        JPB.QB.WB);
      }

      public static AUC NB(QD ball, Action hurry, Action complete)
      {
         return new AUC(ball,
                        new NDB(),
                        new IEB(),
                        () => true,
                        hurry,
                        complete,
                        JPB.WB.WB);
      }

      /// <summary>
      /// Example: 15 seconds gives 15/30 = 0.5 before GK.EB is called with bounds 0 and 1, and 45
      /// seconds gives 1.5.
      /// </summary>
      private static float Factor(float seconds)
      {
         return GK.EB(seconds/30f, 0f, 1f);
      }

      public void PB()
      {
         if (!_enabled) return;
         _enabled = false;
         _timer.OB();
         _timer.VB();
      }

      public void QB()
      {
         _enabled = true;
         _running = true;
         _timer.PB();
         Start();
         _timer.WB();
      }

      public void Dispose()
      {
         UJ.AB(_timer);
         UJ.AB((IDisposable)_pattern);
         BD.AD.XC<NU>(OnAimCalculated);
      }

      public void RB()
      {
         if (_enabled) return;

         _enabled = true;
         _timer.RB(Start);
      }

      public void SB()
      {
         if (!_running) return;

         _running = false;
         _timer.TB();
      }

      public void TB()
      {
         _enabled = true;
         _running = true;
         _timer.QB();
         _timer.WB();
         Start();
      }

      public void UB()
      {
         if (_running) return;

         _running = true;
         _timer.WB();
         _timer.UB();
         Start();
      }

      private void OnAimCalculated(NU evt)
      {
         float previous = _duration;
         _duration = Factor(evt.AC);
         // _duration is updated before this check, so a value that arrives during a transition is
         // kept: OnDone copies the latest value into _timer.MB.
         if (_calculating) return;

         _calculating = true;
         _timer.NB(previous, _duration, OnDone);
      }

      private void Start()
      {
         if (CanHurry())
         {
            _timer.SB();
            return;
         }

         if (_enabled)
         {
            _timer.VB();
         }
      }

      private void OnDone()
      {
         _calculating = false;
         _timer.MB = _duration;
      }

      private void Finished()
      {
         if (!CanHurry())
            _timer.VB();

         _onComplete();
         UJ.AB((IDisposable)_pattern);
         BD.YC.IB();
      }

      private void OnTimerComplete()
      {
         if (!IsVisible()) return;

         BD.YC.HB();
         _onHurry();
         _pattern.LE(_duration, Finished);
      }

      /// <summary>
      /// The comparison uses the factored value, so 0.25 matches 7.5 seconds (7.5/30).
      /// </summary>
      private bool IsVisible()
      {
         return _enabled && _duration <= 0.25;
      }

      private bool CanHurry()
      {
         return _canPlay() && IsVisible();
      }
   }
}
