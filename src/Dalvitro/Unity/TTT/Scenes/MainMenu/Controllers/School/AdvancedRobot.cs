/*
 * Builds and animates the advanced robot model: it instantiates the prefab, finds the head and
 * jaw, applies retained self-illuminated materials and builds the RobotModel from the control
 * panel. Netting and tray parts, and the tutorial text, are kept or destroyed according to
 * constructor flags. Head rotations either snap or tween, and the jaw opens when head elevation is
 * animated and closes on power down. mouthOpen stops the jaw being tweened to the state it is
 * already in. The materials are disposed with the robot.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.School
{
    public class AdvancedRobot : RobotBase
    {
        private readonly bool createNettingAndTray;
        private readonly bool displayTutorial;
        /// <summary>
        /// Retained in ApplyMaterials and disposed in OnDispose; the two net materials stay null
        /// when createNettingAndTray is false.
        /// </summary>
        private IMaterialis botSolidMaterial;
        private IInstance jaw;
        private bool mouthOpen;
        private IMaterialis netAlphaMaterial;
        private IMaterialis netSolidMaterial;

        public AdvancedRobot(
            IRobotControlPanel controlPanel,
            bool createNettingAndTray = true,            
            float? volumeMultiplier = null,
            bool displayTutorial=false) : base(controlPanel, volumeMultiplier)
        {
            this.createNettingAndTray = createNettingAndTray;
            this.displayTutorial = displayTutorial;
        }

        public Vector3 Position
        {
            get { return robot.Position; }
            set { robot.Position = value; }
        }

        /// <summary>
        /// The tutorial text child; it stays null unless displayTutorial was true at Load.
        /// </summary>
        public IInstance Tutorial { get; private set; }

        /// <summary>
        /// A time that RoughlyEquals zero snaps the jaw's X rotation to 0 instead of tweening.
        /// </summary>
        public void CloseMouth(float time = 0.3f)
        {
            if (!mouthOpen)
            {
                return;
            }
            mouthOpen = false;

            if (time.RoughlyEquals(0, 5))
            {
                jaw.SetLocalRotationX(0);
                return;
            }

            jaw.RotateTo(null, iTween.EaseType.linear, true, iTween.LoopType.none, time, null, 0);
        }

        public void ForceOffScreenLoad(ICamera camera)
        {
            robot.ForceOffScreenLoad(camera);
        }

        /// <summary>
        /// Must run before any rotation or mouth call, since head and jaw are found here. The
        /// netting and tray children are destroyed only after ApplyMaterials, which adds materials
        /// to them only when they are kept.
        /// </summary>
        public override void Load(IInstance parent)
        {
            robot = Assets.Models.MainMenu.Arcade.RobotAdvanced
                .Instantiate(new Vector3(0, 2.498f, 0), new Vector3(0, 180, 0).ToQuaternion(), null, null, "Robot",
                    parent);
            head = robot.FindChild("ROBOT_MAN_ADV/HEAD_ADV");
            jaw = robot.FindChild("ROBOT_MAN_ADV/HEAD_ADV/ROTATE_JAW_ADV");
            
            robot.Animation.Stop();

            ApplyMaterials();

            colliders = Assets.Prefabs.RobotColliders.Instantiate();

            // Two fixed points, the head position and the shared control panel feed the model that
            // drives head elevation.
            model = new RobotModel(
                new Vector3(0, 3.286f, 4.909f),
                new Vector3(0, 3.589f, 4.909f),
                head.Position,
                controlPanel);

            if (!createNettingAndTray)
            {
                robot.FindChild("BASE_AND_BALLS_ADV").Destroy();
                robot.FindChild("MESH_AND_NET1_ADV").Destroy();
                robot.FindChild("MESH_AND_NET_OUTER_ADV").Destroy();
                robot.FindChild("TRAY_OUTER_ADV").Destroy();
            }
            if (displayTutorial)
            {
                Tutorial = robot.FindChild("TXT_schoolTutorial");
            }
            else
            {
                robot.FindChild("TXT_schoolTutorial").Destroy();
            }
        }

        /// <summary>
        /// Stops tweens already running on the head so they do not fight the new rotation. When
        /// both delay and time are roughly zero, the X rotation is set at once; otherwise it eases
        /// in and out.
        /// </summary>
        public void RotateHeadInX(float time, float r, float delay = 0)
        {
            head.StopAllTweens(false);
            if (delay.RoughlyEquals(0, 5) && time.RoughlyEquals(0, 5))
            {
                head.SetLocalRotationX(r);
            }
            else
            {
                head.RotateTo(delay, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, time, null, x: r);
            }
        }

        public void RotateHeadInY(float time, float r, float delay = 0)
        {
            head.StopAllTweens(false);
            if (delay.RoughlyEquals(0, 5) && time.RoughlyEquals(0, 5))
            {
                head.SetLocalRotationY(r);
            }
            else
            {
                head.RotateTo(delay, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, time, null, y: r);
            }
        }

        /// <summary>
        /// Maps elevation linearly to 0–18 degrees about X; for example, a normalised elevation of
        /// 0.5 gives 18 × 0.5 = 9. Every call also opens the mouth, and OpenMouth ignores repeats.
        /// </summary>
        protected override void AnimateHeadElevation()
        {
            var rotation = 18f * model.NormalisedHeadElevation;
            head.LocalRotation = head.LocalRotation.eulerAngles.SetX(rotation).ToQuaternion();
            OpenMouth();
        }

        protected override void OnDispose()
        {
            netAlphaMaterial.DisposeIfNotNull();
            netSolidMaterial.DisposeIfNotNull();
            botSolidMaterial.DisposeIfNotNull();
        }
        
        /// <summary>
        /// The base power-down runs first, then the jaw tweens shut over the default 0.3.
        /// </summary>
        protected override void OnPowerDown()
        {
            base.OnPowerDown();
            CloseMouth();
        }

        private void ApplyMaterials()
        {
            if (createNettingAndTray)
            {
	            netAlphaMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.MainMenu.Arcade.RobotAdvancedNetting).Retain();
	            netSolidMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.MainMenu.Arcade.RobotAdvancedNetting).Retain();

	            robot.AddMaterial(netAlphaMaterial, "BASE_AND_BALLS_ADV");
	            robot.AddMaterial(netAlphaMaterial, "MESH_AND_NET1_ADV");
	            robot.AddMaterial(netAlphaMaterial, "MESH_AND_NET_OUTER_ADV");
	            robot.AddMaterial(netSolidMaterial, "TRAY_OUTER_ADV");
            }
            
            botSolidMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.MainMenu.Arcade.RobotAdvanced).Retain();

            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/ARM_L_ADV/arm_L_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/ARM_L_ADV/pauldron_L_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/ARM_L_ADV/sleeve_L_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/ARM_R_ADV/arm_R_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/ARM_R_ADV/pauldron_R_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/ARM_R_ADV/sleeve_R_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/body_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/collar_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/HEAD_ADV/jawJointL_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/HEAD_ADV/jawJointR_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_JAW_ADV/jawMain_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_NECK_PIPE/neck_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_NECK_PIPE/neck_inner_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_UPPER_HEAD/eyeL_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_UPPER_HEAD/eyeR_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_UPPER_HEAD/head_ADV");
            robot.AddMaterial(botSolidMaterial, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_UPPER_HEAD/head_inner_ADV");
        }

        /// <summary>
        /// Tweens the jaw linearly to 335 degrees about X over 0.3; it does nothing if the mouth is
        /// already open.
        /// </summary>
        private void OpenMouth()
        {
            if (mouthOpen)
            {
                return;
            }
            mouthOpen = true;

            jaw.RotateTo(time: 0.3f, easeType: iTween.EaseType.linear, x: 335);
        }
    }
}
