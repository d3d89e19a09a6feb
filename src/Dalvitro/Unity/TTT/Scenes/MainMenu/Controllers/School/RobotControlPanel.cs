/*
 * Holds robot control settings as plain get/set properties with no validation. OnBallFired is
 * empty, so firing a ball changes nothing here.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.School
{
    public class RobotControlPanel : IRobotControlPanel
    {
        public float Angle { get; set; }
        public bool AngleEnabled { get; set; }
        public float Frequency { get; set; }
        public float Speed { get; set; }
        public Vector2 Spin { get; set; }
        public float Swing { get; set; }

        public void OnBallFired()
        {
        }
    }
}
