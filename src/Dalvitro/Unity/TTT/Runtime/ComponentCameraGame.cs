/*
 * Wraps a fresh GameObject as the game camera and switches its SmoothLookAt component on or off;
 * ShakeCam reuses an existing VIC component or adds one, so repeated shakes act on the same
 * component.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	/**
	 * @class ComponentCameraGame
	 * @brief Game camera.
	 */
	public sealed class ComponentCameraGame : JM
	{
		public ComponentCameraGame (QD aParent) : base(new UnityEngine.GameObject())
		{
			IL = "Camera";
			JL = aParent;
		}

		/// <summary>
		/// GetComponent returns null when no SmoothLookAt is attached, and this line then throws.
		/// </summary>
		public void ToActive()
		{
		this.AL.GetComponent<Dalvitro.Unity.Behaviours.CameraControl.SmoothLookAt>().enabled = true;
		}

		public void ToDeactive()
		{
			this.AL.GetComponent<Dalvitro.Unity.Behaviours.CameraControl.SmoothLookAt>().enabled = false;
		}
		
		public VIC ShakeCam(LID aTypeRec, float aFinalTime)
		{
			var lShakeCamera = AL.GetComponent<VIC>()?? AL.AddComponent<VIC>();
			lShakeCamera.WJ(aTypeRec, aFinalTime);
			return lShakeCamera;
		}
	}
}
