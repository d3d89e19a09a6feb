/*
 * Pans the camera sideways toward where the ball is aimed. Update picks an x target from the
 * ball's target and strike positions, then eases the camera's x toward it with SmoothDamp. Reset
 * must run first, because it is the only place camera is assigned.
 */
using System.Reflection;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Behaviours;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    [UsedImplicitly]
    public class HalfTableCameraBallTracker : MonoBehaviour, ICameraStyle
    {
        private const float Xmax = 3.5f;
        private ICamera camera;
        private float x;
        private float Xtarget;
        /// <summary>
        /// SmoothDamp's running velocity is passed by ref and zeroed in Reset, so no old motion
        /// carries over.
        /// </summary>
        private float Xvelocity;
        public IBall Ball { get; set; }
        public void Reset()
        {
            SetDefaults();
            x = 0;
            Xvelocity = 0;
            camera = Instances.Common.Camera;
            camera.Position = new Vector3(0, camera.Position.y, camera.Z);
        }
        [UsedImplicitly, Obfuscation(Feature = "renaming")]
        public void Update()
        {
            // Returning here also stops the easing, so the camera holds still while paused or not
            // free to follow.
            if (MatchContext.MatchPaused || !MatchContext.CameraFreeToFollow)
                return;
            if (Ball == null || !Ball.StillExists || !Ball.Enabled)
                SetDefaults();
            else if (!Ball.TargetPosition.HasValue)
                SetDefaults();
            else if (!Ball.StrikePosition.HasValue)
                SetDefaults();
            else
            {
                var targetPos = Ball.TargetPosition.Value;
                // A target at z 0 or beyond keeps the camera's current x, and a target within 0.5
                // of centre re-centres it.
                if (targetPos.z >= 0)
                    RemainHere();
                else if (targetPos.x.Between(-0.5f, 0.5f))
                    SetDefaults();
                else
                    Track(targetPos);
            }
            x = Mathf.SmoothDamp(x, Xtarget, ref Xvelocity, 0.5f);
            camera.Position = new Vector3(x, camera.Position.y, camera.Z);
        }
        private void RemainHere()
        {
            if (camera == null)
            {
                SetDefaults();
                return;
            }
            Xtarget = camera.X;
        }
        private void SetDefaults()
        {
            Xtarget = 0;
        }
        private void Track(Vector3 target)
        {
            // Uses a reference point 5 to one side, with its sign from target.x.Sign().SwapSign(),
            // at z 8. Takes the pan angle from that point to the target and projects it over h = 8
            // + 9.37 = 17.37 before collaring the result to ±Xmax.
            var arbitraryPos = new Vector3((target.x.Sign().SwapSign()) * 5, 0, 8.0f);
            var relativeTarget = (arbitraryPos - target).SetY(0);
            var pan = Mathf.Atan(relativeTarget.x / relativeTarget.z)*-1;
            var h = arbitraryPos.z + 9.37f;
            Xtarget = (arbitraryPos.x + Mathf.Sin(pan) * h).Collar(-Xmax, Xmax);
            // Scaling by (|X|/5)^1.5 damps small pans the most: 3.5 becomes about 2.05, while 1
            // becomes about 0.09.
            var xTargetNorm = Xtarget.Abs() / 5;
            Xtarget *= Mathf.Pow(xTargetNorm, 1.5f);
        }
    }
}
