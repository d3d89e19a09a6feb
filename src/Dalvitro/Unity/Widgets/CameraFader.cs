/*
 * Fades a camera by tweening the Alpha of a CameraFadeBehaviour on its GameObject. The tween is
 * driven from a temporary EmptyInstance that is destroyed when the tween completes. A fade that
 * ends roughly at alpha 1 removes the behaviour. RemoveFade stops the named tween and destroys the
 * behaviour.
 */
using System;
using Dalvitro.Unity.Behaviours.CameraControl;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    public class CameraFader
    {
        private const string fadeAnimName = "FadeTo";
        private readonly ICamera camera;
        private CameraFadeBehaviour fadeBehaviour;

        public CameraFader(ICamera camera) { this.camera = camera; }

        public void FadeTo(float delay, float time, float alpha)
        {
            fadeBehaviour = camera.GameObject.GetComponent<CameraFadeBehaviour>();
            if (fadeBehaviour == null) fadeBehaviour = camera.GameObject.AddComponent<CameraFadeBehaviour>();
            // The current tick count in the name tells the temporary tween holders apart.
            EmptyInstance go = new EmptyInstance("FadeTo: " + DateTime.Now.Ticks);
            // Starts from the behaviour's current Alpha, so a new fade carries on from where the
            // last one left off.
            go.ValueTo(fadeBehaviour.Alpha, alpha,
                (i, v) => fadeBehaviour.Alpha = v,
                () =>
                {
                    go.Destroy();
                    if(fadeBehaviour.Alpha.RoughlyEquals(1, 3)) RemoveFade();
                }, delay, time, fadeAnimName, iTween.EaseType.linear);
        }

        public void RemoveFade()
        {
            // Skips everything once the camera's object is gone.
            if(!camera.StillExists) return;
            // Stops whatever runs on the camera under the fade name before the behaviour is
            // destroyed.
            camera.StopByName(fadeAnimName);
            if(fadeBehaviour == null) return;
            UnityEngine.Object.DestroyImmediate(fadeBehaviour);
            fadeBehaviour = null;
        }
    }
}
