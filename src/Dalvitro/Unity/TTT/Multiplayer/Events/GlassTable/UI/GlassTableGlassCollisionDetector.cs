/*
 * Unity component that invokes a configured callback when a collision begins with an object on one
 * configured layer; before Configure the callback is an empty action.
 */
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI
{
	using System.Reflection;
	using Dalvitro.Unity.Design;
	using UnityEngine;

	public class GlassTableGlassCollisionDetector : MonoBehaviour
	{
		public void Configure(Layer layer, Action onCollide)
		{
			this.layer = layer;
			this.onCollide = onCollide;
		}

		[UsedImplicitly]
		[Obfuscation(Feature = "renaming")]
		public void OnCollisionEnter(Collision collision)
		{
			if (collision.gameObject.layer != (int) layer) return;
			onCollide();
		}

		Action onCollide = () => {};
		Layer layer;
	}
}
