/*
 * Surrounds an arena with six invisible trigger boxes: ceiling, floor and four walls, sized from
 * its collider data. Create makes a "Bounds" object under the arena instance, and CreateCollider
 * turns a cube primitive into a hidden trigger on the collider layer. Each box is 2 units thick
 * and reaches 4 units beyond the arena's size on its other two axes, so neighbouring boxes overlap
 * at the corners.
 */
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Widgets
{
	public class OutOfBoundsColliders
	{
		private static GameObject CreateCollider(GameObject parent, string name)
		{
			GameObject gameObject = GameObject.CreatePrimitive(PrimitiveType.Cube);
			gameObject.transform.parent = parent.transform;
			gameObject.name = name;
			gameObject.layer = (int)Layers.Colliders;
			// The primitive's renderer is hidden but its box collider is kept and made a trigger,
			// so objects pass through and are only reported.
			gameObject.GetComponent<Renderer>().enabled = false;
			gameObject.GetComponent<BoxCollider>().isTrigger = true;
			return gameObject;
		}
		public static void Create(IInstance parent, ColliderData colliderData)
		{
			GameObject gameObject = new GameObject("Bounds")
			{
				transform =
				{
					parent = parent.GameObject.transform
				}
			};
			var ceiling = CreateCollider(gameObject, "Ceiling");
			var floor = CreateCollider(gameObject, "Floor");
			var boundsN = CreateCollider(gameObject, "BoundsN");
			var boundsE = CreateCollider(gameObject, "BoundsE");
			var boundsS = CreateCollider(gameObject, "BoundsS");
			var boundsW = CreateCollider(gameObject, "BoundsW");

			var width = colliderData.Width;
			var length = colliderData.Length;
			var height = colliderData.Height;
			
			// Positions are world-space, so the boxes centre on the world origin wherever the
			// parent is. For width 10, length 20, height 6, the ceiling is centred at y 7 spanning
			// 6 to 8, and the north wall is centred at z 11 spanning 10 to 12, so its inner face
			// sits exactly on the arena edge.
			ceiling.transform.position = new Vector3(0f, height + 1f, 0f);
			ceiling.transform.localScale = new Vector3(width + 4f, 2f, length + 4f);
			// The floor box spans y -1.97 to 0.03, so its top face sits just above zero.
			floor.transform.position = new Vector3(0f, -0.97f, 0f);
			floor.transform.localScale = new Vector3(width + 4f, 2f, length + 4f);
			boundsN.transform.position = new Vector3(0f, height / 2f, length / 2f + 1f);
			boundsN.transform.localScale = new Vector3(width + 4f, height+ 4f, 2f);
			boundsE.transform.position = new Vector3(width / 2f + 1f, height / 2f, 0f);
			boundsE.transform.localScale = new Vector3(2f, height + 4f, length + 4f);
			boundsS.transform.position = new Vector3(0f, height / 2f, -length / 2f - 1f);
			boundsS.transform.localScale = new Vector3(width + 4f, height + 4f, 2f);
			boundsW.transform.position = new Vector3(-width / 2f - 1f, height / 2f, 0f);
			boundsW.transform.localScale = new Vector3(2f, height + 4f, length + 4f);
		}
	}
}
