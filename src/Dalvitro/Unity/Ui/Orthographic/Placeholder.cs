/*
 * Builds a quad GameObject of a given pixel size. It sets the name, layer, parent, position (with
 * zOrder as z) and a scale of width by height, then makes a four-point mesh through
 * PlaneFromVertsAndUvsBuilder. The mesh's starting vertices and uvs are stored once and handed out
 * as clones, so callers can build new arrays without altering them.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Ui.Orthographic
{
	public class Placeholder : Instance, IGraphic
	{
		private readonly Mesh mesh;
		private readonly Vector2[] originalUvs;
		private readonly Vector3[] originalVerts;

		public Placeholder
		(
			Size size,
			Layer layer = null,
			string name = "Placeholder?",
			Point? position = null,
			float zOrder = 0f,
			IInstance parent = null,
			GuiPivotPoints pivot = GuiPivotPoints.TopLeft,
			bool visibleForDebug = false)
		{
			// Name:
			GameObject = new GameObject(name);

			// Position:
			var n = position ?? Point.zero;
			Size = size;

			// Layer:
			Layer = layer ?? UnityLayers.OrthoGui;

			// Parent:
			Parent = parent;
			LocalPosition = new Vector3(n.x, n.y, zOrder);

			// Scale:
			LocalScale = new Vector3(size.Width, size.Height, 0f);

			// A MeshRenderer is added only when visibleForDebug is set; otherwise nothing draws
			// the mesh.
			if ( visibleForDebug )
			{
				GameObject.AddComponent<MeshRenderer>();
			}

			// Graphics:
			var meshFilter = GameObject.AddComponent<MeshFilter>();
			// CreateMesh reads the Size property set above, so this line must stay after that
			// assignment.
			meshFilter.mesh = mesh = CreateMesh(size, pivot);
			originalUvs = mesh.uv;
			originalVerts = mesh.vertices;
		}

		private Mesh CreateMesh(Size size, GuiPivotPoints pivot)
		{
			return PlaneFromVertsAndUvsBuilder.Build
			(
				Size, size,
				pivot,
				new[]
				{
					new[]
					{
						new PixVert(0, 0),
						new PixVert(size.Width, 0)
					},
					new[]
					{
						new PixVert(0, size.Height),
						new PixVert(size.Width, size.Height)
					}
				}
			);
		}

		public Size Size { get; private set; }
		public float ZOrder { get { return Z;} set {Z = value;} }

		public Vector2[] GetOriginalUvs()
		{
			return (Vector2[]) originalUvs.Clone();
		}

		public Vector3[] GetOriginalVerts()
		{
			return (Vector3[]) originalVerts.Clone();
		}
	}
}
