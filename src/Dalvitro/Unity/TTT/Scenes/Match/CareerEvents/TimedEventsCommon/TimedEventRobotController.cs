/*
 * Play controller for timed events against a ball-firing robot. It builds the robot, a ball/bat
 * controller that forwards table, bat and environment hits to the given callbacks, and a camera
 * follower added to the shared camera group. The robot is displayed before the countdown. On
 * begin, colliders are set up, the camera starts tracking the robot's head rotation and firing
 * starts. Pause and resume stop and restart the robot, the ball controller and the camera follower
 * together.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon
{
    using System.Collections;
    using Controllers;
    using Extensions;
    using MainMenu.Behaviours;
    using MainMenu.Controllers.School;
    using Widgets;
using Dalvitro.Unity.Extensions;

    public class TimedEventRobotController : TimedEventPlayController
    {
        private readonly CameraRobotFollower cameraRobotFollower;
        private readonly EventRobot robot;
        private readonly RobotBallBatController robotBallBatController;

        public TimedEventRobotController(
            IRobotControlPanel controlPanel,
            System.Action<IBall> onBallHitTable,
            System.Action<IBall> onBatHitBall,
            System.Action<IBall> onBallHitEnvironment,
            int humanBatIndex,
            HumanShotAndSpinnerProvider shotAndSpinnerProvider)
        {
            robot = new EventRobot(controlPanel);
            robotBallBatController = new RobotBallBatController();
            robotBallBatController.BallHitTable += onBallHitTable;
            robotBallBatController.BatHitBall += onBatHitBall;
            robotBallBatController.BallHitEnvironment += onBallHitEnvironment;
            robotBallBatController.CreateHumanPlayer(humanBatIndex, shotAndSpinnerProvider);
            cameraRobotFollower = Instances.Common.CameraFollowGrp.GameObject.AddComponent<CameraRobotFollower>();
            // Kept disabled until OnBegin, so the camera does not track the robot during the intro
            // and countdown.
            cameraRobotFollower.Disable();
        }

        protected override void OnBegin()
        {
            robotBallBatController.ConfigureCollidersForTimedGame();
            robot.HeadRotated += RotateCamera;
            cameraRobotFollower.Enable();
            robot.BeginFiring();
        }

        protected override void OnDispose()
        {
            robot.DisposeIfNotNull();
            robotBallBatController.DisposeIfNotNull();
            if (cameraRobotFollower != null) {
                UnityEngine.Object.Destroy(cameraRobotFollower);
            }
        }

        protected override void OnPause()
        {
            robot.Pause();
            robotBallBatController.Pause();
            cameraRobotFollower.Disable();
        }

        protected override IEnumerator OnPreCountdown(System.Action onComplete)
        {
            // Display starts the robot's entry animation, but onComplete is called without waiting
            // for it, and the coroutine ends on its first step.
            robot.Display();
            onComplete();
            yield break;
        }

        protected override void OnResume()
        {
            robot.Resume();
            robotBallBatController.Resume();
            cameraRobotFollower.Enable();
        }

        protected override void OnResumeVisual()
        {
            robotBallBatController.ResumeVisual();
        }

        /// <summary>
        /// Receives the robot head's rotation through HeadRotated and hands it to the follower.
        /// </summary>
        private void RotateCamera(float y)
        {
            cameraRobotFollower.RobotRotation = y;
        }
    }
}
