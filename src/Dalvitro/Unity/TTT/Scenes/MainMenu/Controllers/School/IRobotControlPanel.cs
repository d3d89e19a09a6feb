/*
 * School robot settings: a float angle with an enable flag, frequency, speed, swing, and a Vector2
 * spin. OnBallFired is a notification for each fired ball.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.School
{
  public interface IRobotControlPanel
  {
    float Angle
    {
      get;
      set;
    }

        bool AngleEnabled { get; set; }

        float Frequency
        {
            get;
            set;
        }

        float Speed { get; set; }

        Vector2 Spin
        {
            get;
            set;
        }

        float Swing { get; set; }

        void OnBallFired();
    }
}
