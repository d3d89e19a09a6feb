/*
 * Picks, at construction, a random point between 0.12 and 0.6 of the remaining time fraction at
 * which the ice target may appear. ShouldDisplay reports true until Displayed is called, and
 * ExtraTime switches it off.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    using System;
    using UnityEngine;
    using Random = UnityEngine.Random;

    public class IceTargetController
    {
        private readonly Func<float> getTimeRemaining;
        private bool displayed;
        private float? timeToDisplay;
        private bool willDisplay;

        public IceTargetController(Func<float> getTimeRemaining)
        {
            this.getTimeRemaining = getTimeRemaining;
            willDisplay = Random.Range(0f,1f) < 0.6f;
            willDisplay = true;
            if(willDisplay)
                timeToDisplay = Random.Range(0.12f,0.6f);

        }

        public void Displayed()
        {
            displayed = true;
        }

        public void ExtraTime()
        {
            willDisplay = false;
            timeToDisplay = null;
        }

        public bool ShouldDisplay()
        {
            if(displayed ||  !willDisplay)
                return false;

            var timeRemaining = getTimeRemaining();

            // Example: with timeToDisplay 0.3, a remaining fraction of 0.25 displays, while 0.35
            // or 0.05 does not.
            if(timeRemaining > timeToDisplay || timeRemaining < 0.1f)   
                return false;

            return true;
        }
    }
}
