/*
 * A camera instance that exposes its depth, field of view and clip planes, screen width and
 * height, and conversions between screen and world points or rays. It also offers fading to an
 * alpha value after a delay and a pre-cull event.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
	public interface ICamera : IInstance
	{
		event Action PreCull;
		float Depth { get; set; }
		float FieldOfView { get; set; }
		float NearClipPlane { get; set; }
		float FarClipPlane { get; set; }
		void FadeTo(float delay, float time, float alpha);
		float GetScreenHeight();
		float GetScreenWidth();
		void RemoveFade();
		Ray ScreenPointToRay(Vector3 position);
		Vector3 ScreenToWorldPoint(Vector3 vector);
		Vector3 WorldToScreenPoint(Vector3 vector);
	}
}
