/*
 * Implements ITopSpinner with no effect: Power is always 0 and every method returns at once, so a
 * shot without top spin can still hold a spinner and call it freely.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers 
{
    using System;
    using UnityEngine;

    public class NullTopSpinner : ITopSpinner
    {
        public void Dispose()
        {
        }

        public float Power { get { return 0; } }

        public void HitTable()
        {
        }

        public void Pause()
        {
        }

        public void Resume()
        {
        }

        public void Start(
            Func<Vector3> getVelocity, 
            Func<Vector3> getPosition, 
            Vector3 target, 
            Action<Vector3> updateVelocity, 
            Action onComplete)
        {
        }

        public void Stop()
        {
        }
    }
}
