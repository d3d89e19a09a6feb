/*
 * Drives the robot's aim and pace for skittles. Every divisor-th ball fired nudges Angle by
 * angleIncrement in the current direction, 0.2 seconds after the shot. Direction reverses once the
 * size of the angle has reached maxAngle, so the aim sweeps from side to side. UpdateDifficulty
 * sets the sweep step, how often it moves, its limit, and the robot's frequency and speed.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.School;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles
{
    public class SkittlesRobotControlPanel : IRobotControlPanel
    {
        float angleIncrement;
        int count;
        int direction;
        int divisor;
        float maxAngle;

        public SkittlesRobotControlPanel()
        {
            // A Frequency of 70 survives VeryEasy, which does not set it.
            Frequency = 70;
            Speed = 80;
            direction = 1;
            UpdateDifficulty(Difficulty.VeryEasy);
        }

        public float Angle { get; set; }

        /// <summary>
        /// Angle control is always on, and assignments are ignored.
        /// </summary>
        public bool AngleEnabled
        {
            get { return true; }
            set { }
        }

        public float Frequency { get; set; }
        public float Speed { get; set; }
        public Vector2 Spin { get; set; }
        public float Swing { get; set; }

        public void OnBallFired()
        {
            count++;
            if (count % divisor == 0)
            {
                // Checked before the delayed step lands. On Easy, balls 3 and 6 take Angle to 0.2
                // and then 0.4, and ball 9 finds 0.4, flips direction and steps back to 0.2.
                if (Angle.Abs() >= maxAngle)
                    direction = direction.SwapSign();
                Wait.For(0.2f).Then(() => Angle += angleIncrement * direction);
            }
        }

        public void UpdateDifficulty(Difficulty difficulty)
        {
            switch (difficulty)
            {
                case Difficulty.VeryEasy:
                    // A zero step keeps the aim fixed at whatever Angle already holds.
                    angleIncrement = 0;
                    divisor = 3;
                    maxAngle = 0.2f;
                    Speed = 60;
                    break;

                case Difficulty.Easy:
                    angleIncrement = 0.2f;
                    divisor = 3;
                    maxAngle = 0.4f;
                    Frequency = 75;
                    Speed = 58;
                    break;

                case Difficulty.Medium:
                    angleIncrement = 0.2f;
                    divisor = 2;
                    maxAngle = 0.6f;
                    Frequency = 80;
                    Speed = 56;
                    break;

                case Difficulty.Hard:
                    angleIncrement = 0.2f;
                    divisor = 1;
                    maxAngle = 0.8f;
                    Frequency = 90;
                    Speed = 56;
                    break;

                // SuperHard and any other value share the hardest sweep, with a faster frequency
                // of 100.
                default:
                    angleIncrement = 0.2f;
                    divisor = 1;
                    maxAngle = 0.8f;
                    Frequency = 100;
                    Speed = 56;
                    break;
            }
        }
    }
}
