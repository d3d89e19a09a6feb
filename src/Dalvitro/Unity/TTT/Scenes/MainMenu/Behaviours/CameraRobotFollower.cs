/*
 * Eases the local yaw of this transform toward 1.4 times RobotRotation each frame while keeping
 * the X and Z angles. On destruction it hands a rotation call to the shared camera follow group
 * when one exists.
 */
using UnityEngine;
using Dalvitro.Unity.Extensions;
using Instances = Dalvitro.Unity.TTT.Instances;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Behaviours
{
    public class CameraRobotFollower : MonoBehaviour
    {
        const float smoothTime = 0.7f;

        float velocity;
        float y;

        public float RobotRotation { get; set; }

        public void Disable()
        {
            enabled = false;
        }

        public void Enable()
        {
            enabled = true;
        }

        [System.Reflection.Obfuscation(Feature = "renaming")]
        public void OnDestroy()
        {
            var cameraFollowGrp = Instances.Common.CameraFollowGrp;
            if (cameraFollowGrp == null) return;

            cameraFollowGrp.RotateTo(0.6f, iTween.EaseType.easeOutQuad, true, iTween.LoopType.none, 1.5f, null, 0f, 0f, 0f);
        }

        [System.Reflection.Obfuscation(Feature = "renaming")]
        public void Update()
        {
            // y and velocity persist across Disable and Enable, so following resumes from the last
            // angle; e.g. RobotRotation 50 targets a yaw of 70.
            y = Mathf.SmoothDamp(y, RobotRotation * 1.4f, ref velocity, smoothTime);
            transform.localRotation = Quaternion.Euler(transform.localEulerAngles.x, y, transform.localEulerAngles.z);
        }
    }
}
