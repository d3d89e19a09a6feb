/*
 * Drives the event's practice robot. A base panel holds speed, frequency, spin, swing and angle,
 * and sweeps the angle back and forth as balls are fired. Two subclasses map a difficulty level to
 * speed, frequency, the sweep step, the sweep limit and how many balls pass between angle changes.
 * Each subclass applies level 0 in its constructor, and later UpdateDifficulty calls overwrite
 * those values.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.School;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public abstract class AccuracyZonesRobotControlPanel : IRobotControlPanel
    {
        /// <summary>
        /// Added to Angle, times direction, on every divisor-th fired ball; it is zero at level 0,
        /// so the angle does not move.
        /// </summary>
        protected float angleIncrement;
        /// <summary>
        /// Counts every fired ball since construction; a change of difficulty does not reset it.
        /// </summary>
        private int count;
        /// <summary>
        /// direction is +1 or -1 and flips at the sweep limit; divisor is how many fired balls make
        /// one angle step, and 1 means every ball.
        /// </summary>
        protected int direction, divisor;
        /// <summary>
        /// Once the size of the angle reaches this limit, the next step reverses direction.
        /// </summary>
        protected float maxAngle;


        public abstract void UpdateDifficulty(int difficulty);

        public float Angle { get; set; }
        /// <summary>
        /// Always reports true, and any assignment is ignored.
        /// </summary>
        public bool AngleEnabled { get { return true; } set {} }
        public float Frequency { get; set; }
        public float Speed { get; set; }
        public Vector2 Spin { get; set; }
        public float Swing { get; set; }


        public void OnBallFired()
        {
            // Example with divisor 3: balls 3, 6 and 9 step the angle, and every other ball
            // returns here.
            if (++count % divisor != 0) return;

            // Example with step 0.2 and limit 0.4, starting at 0: the angle goes 0.2, 0.4, then
            // flips to 0.2, 0, -0.2, -0.4, then flips again. The check reads Angle before this
            // call's delayed step is applied.
            if (Angle.Abs() >= maxAngle) direction = direction.SwapSign();

            // The step is applied 0.2 seconds later through the Wait chain, not at once.
            Wait.For(0.2f).Then(() => Angle += angleIncrement * direction);
        }
    }


    public class AccuracyZonesClubRobotControlPanel : AccuracyZonesRobotControlPanel
    {
        /// <summary>
        /// Frequency stays 70 at every club level because UpdateDifficulty never sets it; the Speed
        /// of 80 set here is replaced with 60 by the level-0 call below.
        /// </summary>
        public AccuracyZonesClubRobotControlPanel()
        {
            Frequency = 70;
            Speed = 80;
            direction = 1;

            UpdateDifficulty(0);
        }


        /// <summary>
        /// ClubDifficultyController's levels stop at 4. Any higher value falls to the default
        /// branch, which differs from level 4 only in speed (90 instead of 80).
        /// </summary>
        public override void UpdateDifficulty(int difficulty)
        {
            switch (difficulty)
            {
                case 0:
                    angleIncrement = 0;
                    divisor = 4;
                    maxAngle = 0;
                    Speed = 60;
                    break;

                case 1:
                    angleIncrement = 0.2f;
                    divisor = 4;
                    maxAngle = 0.2f;
                    Speed = 70;
                    break;

                case 2:
                    angleIncrement = 0.2f;
                    divisor = 3;
                    maxAngle = 0.2f;
                    Speed = 70;
                    break;

                case 3:
                    angleIncrement = 0.2f;
                    divisor = 3;
                    maxAngle = 0.4f;
                    Speed = 80;
                    break;

                case 4:
                    angleIncrement = 0.2f;
                    divisor = 2;
                    maxAngle = 0.6f;
                    Speed = 80;
                    break;

                default:
                    angleIncrement = 0.2f;
                    divisor = 2;
                    maxAngle = 0.6f;
                    Speed = 90;
                    break;
            }
        }
    }


    public class AccuracyZonesInternationalRobotControlPanel : AccuracyZonesRobotControlPanel
    {
        /// <summary>
        /// Frequency is set per level here, unlike in the club panel, so the constructor only sets
        /// direction before applying level 0.
        /// </summary>
        public AccuracyZonesInternationalRobotControlPanel()
        {
            direction = 1;

            UpdateDifficulty(0);
        }


        /// <summary>
        /// InternationalDifficultyController yields levels 0 to 11, and 11 or higher uses the
        /// default branch. From level 4 on the angle steps on every ball, with a limit of 0.8, and
        /// the higher levels only raise frequency and speed.
        /// </summary>
        public override void UpdateDifficulty(int difficulty)
        {
            switch (difficulty)
            {
                case 0:
                    angleIncrement = 0;
                    divisor = 3;
                    Frequency = 80;
                    maxAngle = 0;
                    Speed = 80;
                    break;

                case 1:
                    angleIncrement = 0.2f;
                    divisor = 3;
                    Frequency = 90;
                    maxAngle = 0.2f;
                    Speed = 85;
                    break;

                case 2:
                    angleIncrement = 0.2f;
                    divisor = 2;
                    Frequency = 95;
                    maxAngle = 0.4f;
                    Speed = 90;
                    break;

                case 3:
                    angleIncrement = 0.2f;
                    divisor = 2;
                    Frequency = 100;
                    maxAngle = 0.6f;
                    Speed = 95;
                    break;

                case 4:
                    angleIncrement = 0.2f;
                    divisor = 1;
                    Frequency = 105;
                    maxAngle = 0.8f;
                    Speed = 100;
                    break;

                case 5:
                    angleIncrement = 0.2f;
                    divisor = 1;
                    Frequency = 110;
                    maxAngle = 0.8f;
                    Speed = 105;
                    break;

                case 6:
                    angleIncrement = 0.2f;
                    divisor = 1;
                    Frequency = 110;
                    maxAngle = 0.8f;
                    Speed = 110;
                    break;

                case 7:
                    angleIncrement = 0.2f;
                    divisor = 1;
                    Frequency = 115;
                    maxAngle = 0.8f;
                    Speed = 120;
                    break;

                case 8:
                    angleIncrement = 0.2f;
                    divisor = 1;
                    Frequency = 120;
                    maxAngle = 0.8f;
                    Speed = 130;
                    break;

                case 9:
                    angleIncrement = 0.2f;
                    divisor = 1;
                    Frequency = 130;
                    maxAngle = 0.8f;
                    Speed = 130;
                    break;

                case 10:
                    angleIncrement = 0.2f;
                    divisor = 1;
                    Frequency = 140;
                    maxAngle = 0.8f;
                    Speed = 130;
                    break;

                default:
                    angleIncrement = 0.2f;
                    divisor = 1;
                    Frequency = 150;
                    maxAngle = 0.8f;
                    Speed = 130;
                    break;
            }
        }
    }
}
