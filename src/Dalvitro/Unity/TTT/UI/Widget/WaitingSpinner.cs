/*
 * Spins an IInstance by adding 30 degrees to its z rotation every 0.03 s while running. Start
 * enables it and begins the self-rescheduling loop, and Stop clears the flag so the next scheduled
 * step exits. Hide only disables the instance and leaves the running flag unchanged.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using System;

namespace Dalvitro.Unity.TTT.UI.Widget
{
   public class WaitingSpinner : IDisposable
   {
      private readonly IInstance instance;
      private Boolean running;

      public WaitingSpinner(IInstance instance)
      {
         this.instance = instance;
      }

      /// <summary>
      /// Same as Stop()
      /// </summary>
      public void Dispose()
      {
         Stop();
      }

      public void Hide()
      {
         if (instance == null || instance.StillExists == false) { return; }

         instance.Disable(delay: 0);
      }

      public void Start()
      {
         // The running check stops a second Start from launching a second loop.
         if (running || instance == null || instance.StillExists == false) { return; }

         running = true;
         instance.Enable();
         Rotate();
      }

      public void Stop()
      {
         if (running == false || instance == null || instance.StillExists == false) { return; }

         running = false;
      }

      private void Rotate()
      {
         if (running == false || instance == null || instance.StillExists == false) { return; }

         // The angle wraps at 360 degrees, for example 350 + 30 = 380 becomes 20.
         float ZRotation = (instance.LocalRotation.eulerAngles.z + 30f) % 360;
         instance.SetLocalRotationZ(ZRotation);
         // The loop reschedules itself and ends at the first step where the guard fails.
         Wait.For(time: 0.03f).Then(Rotate);
      }
   }
}
