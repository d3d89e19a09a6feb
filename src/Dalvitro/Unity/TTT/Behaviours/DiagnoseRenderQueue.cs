/*
 * Each LateUpdate, copies this object's shared material render queue into Queue, skipping objects
 * lacking a renderer or material.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Behaviours
{
	public class DiagnoseRenderQueue : MonoBehaviour
	{
		
		public float Queue;
		
		public DiagnoseRenderQueue() {
		}
		
		public void LateUpdate() {
			if (renderer == null) { return; }
			if (renderer.sharedMaterial == null) { return; }
			Queue = renderer.sharedMaterial.renderQueue;
		}
		
	}
}
