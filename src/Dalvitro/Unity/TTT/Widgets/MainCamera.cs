/*
 * Camera widget built on a new GameObject named Camera under the given parent. It can switch a
 * SmoothLookAt component on or off, tween its field of view, and attach or reconfigure a
 * ball-retreat behaviour.
 */
using System;
using Dalvitro.Unity.Behaviours.CameraControl;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;
using Dalvitro.Unity.Widgets;
using Camera = Dalvitro.Unity.Widgets.Camera;

namespace Dalvitro.Unity.TTT.Widgets
{
	/// <summary>
	/// Main camera.
	/// </summary>
	public class MainCamera : Camera
	{
		/// <summary>Construct a new MainCamera</summary>
		public MainCamera(IInstance parent) : base(new GameObject())
		{
			Name = "Camera";
			Parent = parent;
		}
		
		public void FollowTheWatchMe()
		{
			// A SmoothLookAt must already be on the GameObject; GetComponent returns null
			// otherwise and setting enabled then throws.
			GameObject.GetComponent<SmoothLookAt>().enabled = true;
		}

		public void StopFollowingTheWatchMe()
		{
			GameObject.GetComponent<SmoothLookAt>().enabled = false;
		}

		public MainCamera Zoom(float to, float overTime = 2f, float atTime = 0f, iTween.EaseType easeType = iTween.EaseType.easeInOutQuad, string iTweenName = "Zoom", Action onComplete = null)
		{
			// The tween uses iTweenName, which defaults to Zoom, and writes each tweened value
			// back into FieldOfView.
			this.ValueTo(FieldOfView, to, (i, v) => FieldOfView = v, onComplete, atTime, overTime, iTweenName, easeType);
			return this;
		}

		public CameraBallRetreatBehaviour AddCameraRetreat(IBall ball, float sensitivity)
		{
			// Reuses an existing component, so repeated calls reconfigure one behaviour rather
			// than stacking several.
			var retval = GameObject.GetComponent<CameraBallRetreatBehaviour>();
			if (retval == null) retval = GameObject.AddComponent<CameraBallRetreatBehaviour>();
			retval.Configure(ball, sensitivity);
			return retval;
		}
	}
}
