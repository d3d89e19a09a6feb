/*
 * Wraps an AdvancedRobot, built from a control panel, for use in timed events. The constructor
 * loads and positions the robot. Display animates it onto the screen with one of two animations
 * and starts its motor when that animation completes. The other public members pass events, pause,
 * resume, firing and disposal straight through to the robot.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon
{
    using Extensions;
    using MainMenu.Controllers.School;
    using UnityEngine;
using Dalvitro.Unity.Extensions;

    public class EventRobot : System.IDisposable
    {
        private readonly AdvancedRobot robot;
        /// <summary>
        /// Starts as Initialised, the enum default, and nothing sets it back, so Display has an
        /// effect at most once per instance.
        /// </summary>
        private State state;

        public EventRobot(IRobotControlPanel controlPanel)
        {
            robot = new AdvancedRobot(controlPanel);
            robot.BallFired += OnBallFired;
            robot.Load(null);
            robot.Position = new Vector3(0, 23f, 0);
        }

        public event System.Action<float> HeadRotated {
            add { robot.HeadRotated += value; }
            remove { robot.HeadRotated -= value; }
        }

        public void Display()
        {
            if (state != State.Initialised) {
                return;
            }

            // With int bounds, Random.Range excludes the maximum, so this yields 0 or 1 and each
            // entry animation is picked about half the time.
            if (Random.Range(0, 2) == 0) {
                AnimateIn(robot.AnimateUp);
            }
            else {
                AnimateIn(robot.AnimateIn);
            }
        }

        public void Dispose()
        {
            robot.DisposeIfNotNull();
        }

        public void Pause()
        {
            robot.Pause();
        }

        public void Resume()
        {
            robot.Resume();
        }

        public void BeginFiring()
        {
            robot.BeginFiring();
        }

        private void AnimateIn(System.Action<System.Action> action)
        {
            state = State.AnimatingOntoScreen;

            action(() =>
            {
                state = State.Displayed;
                robot.StartTheMotor();
            });
        }

        private void OnBallFired()
        {
        }

        private enum State
        {
            Initialised,
            AnimatingOntoScreen,
            Displayed
        }
    }
}
