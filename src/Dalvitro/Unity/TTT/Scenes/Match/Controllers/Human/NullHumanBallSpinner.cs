/*
 * Implements IHumanBallSpinner with every member left empty, so configuring, starting, stopping,
 * pausing, resuming, table hits or disposal have no effect and no spin is ever added.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public class NullHumanBallSpinner : IHumanBallSpinner
    {
        public void Dispose()
        {
        }

        public void HitTable(IBall ball)
        {
        }

        public void Pause()
        {
        }

        public void Resume()
        {
        }

        public void Start(Func<Vector3> getPosition, Func<Vector3> getVelocity, Action<Vector3> addSpin, Action spinComplete, Action<Vector3> spinTargetPosition)
        {
        }

        public void Stop()
        {
        }
        
        public void Configure(float batSpin, HumanBat bat,
            Func<HumanBallSpinnerInputData> inputDataProvider, bool allowBackSpin = false)
        {

        }
    }
}
