/*
 * Builds a textured quad, or wraps a given mesh, as a GameObject with a MeshRenderer that is sized
 * through LocalScale and placed on an orthographic GUI layer. The shared private constructor sets
 * up the object, layer, position, scale and material. The protected constructors then attach the
 * mesh; for quads they build pivoted vertices and UVs cut from a pixel rectangle of the texture.
 * Sprite, SpritePosition and SpriteSize rebuild the UVs from that rectangle and record them again
 * as the original UVs. The original UVs, like the original vertices, are handed out only as
 * copies.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Ui.Orthographic
{
	public class Graphic : Instance, IGraphic
	{
		/// <summary>
		/// Wraps an existing mesh; the sprite rectangle fields keep their defaults and no UVs are
		/// rebuilt, so the mesh keeps its own UVs.
		/// </summary>
		public static Graphic Create(
			Material material,
			Mesh mesh,
			Size size,
			Layer layer = null,
			string name = "Graphic?",
			Point? position = null,
			float zOrder = 0.0f,
			IInstance parent = null,
			float alpha = 1.0f,
			float scale = 1.0f
		)
		{
			return new Graphic(material, mesh, size, layer, name, position, zOrder, parent, alpha, scale);
		}

		public static Graphic Create(
			Material material,
			Size size,
			Layer layer = null,
			string name = "Graphic?",
			Point? position = null,
			Point? spritePosition = null,
			Size? spriteSize = null,
			bool rotateVerticesLeft = false,
			float zOrder = 0.0f,
			IInstance parent = null,
			float alpha = 1.0f,
			GuiPivotPoints pivot = GuiPivotPoints.TopLeft,
			float scale = 1.0f
		)
		{
			return new Graphic(
				material,
				size,
				layer,
				name,
				position,
				spritePosition,
				spriteSize,
				rotateVerticesLeft,
				zOrder,
				parent,
				alpha,
				pivot,
				scale
			);
		}

		/// <summary>
		/// Sizes both the quad and its texture rectangle from the sprite; the sprite's own rotation
		/// flag applies unless rotateVerticesLeft is given.
		/// </summary>
		public static Graphic Create(
			Material material,
			Sprite sprite,
			Layer layer = null,
			string name = "Graphic?",
			Point? position = null,
			bool? rotateVerticesLeft = null,
			float zOrder = 0.0f,
			IInstance parent = null,
			float alpha = 1.0f,
			GuiPivotPoints pivot = GuiPivotPoints.TopLeft,
			float scale = 1.0f
		)
		{
			return new Graphic(
				material,
				sprite.Size,
				layer,
				name,
				position,
				sprite.Location,
				sprite.Size,
				rotateVerticesLeft ?? sprite.RotateVerticesCcw,
				zOrder,
				parent,
				alpha,
				pivot,
				scale
			);
		}

		public static Material StandardMaterial(Texture texture, Shader shader)
		{
			return new Material(shader) {mainTexture = texture};
		}

		/// <summary>
		/// Destroyed in OnDispose, including a mesh that was passed in by the caller.
		/// </summary>
		private readonly Mesh mesh;
		/// <summary>
		/// Snapshot taken at the end of construction, after any rotation; the UV snapshot is also
		/// retaken after each sprite change.
		/// </summary>
		private readonly Vector3[] originalVerts;
		private readonly Size textureSize;
		private Vector2[] originalUvs;
		private float scale;
		private Point spritePosition;
		private Size spriteSize;

		protected Graphic(
			Material material,
			Mesh mesh,
			Size size,
			Layer layer = null,
			string name = "Graphic?",
			Point? position = null,
			float zOrder = 0.0f,
			IInstance parent = null,
			float alpha = 1.0f,
			float scale = 1.0f
		)
			: this(material, size, layer, name, position, zOrder, parent, alpha, scale)
		{
			// The assignment expression yields the passed mesh, so the field holds that mesh
			// rather than what a later read of MeshFilter.mesh would return.
			this.mesh = GameObject.AddComponent<MeshFilter>().mesh = mesh;
			originalUvs = mesh.uv;
			originalVerts = mesh.vertices;
		}

		protected Graphic(
			Material material,
			Size size,
			Layer layer = null,
			string name = "Graphic?",
			Point? position = null,
			Point? spritePosition = null,
			Size? spriteSize = null,
			bool rotateVerticesLeft = false,
			float zOrder = 0.0f,
			IInstance parent = null,
			float alpha = 1.0f,
			GuiPivotPoints pivot = GuiPivotPoints.TopLeft,
			float scale = 1.0f
		)
			: this(material, size, layer, name, position, zOrder, parent, alpha, scale)
		{
			// Without a sprite rectangle, the whole quad size is cut from the texture's top-left
			// corner.
			this.spritePosition = spritePosition ?? Point.zero;
			this.spriteSize = spriteSize ?? size;

			// The mesh must exist before UVs can be stored on it, and the rotation runs before the
			// snapshot so the originals include it.
			mesh = CreateMesh(pivot);
			mesh.uv = CreateUvs();

			if (rotateVerticesLeft)
			{
				RotateVerticesLeft();
			}

			originalUvs = mesh.uv;
			originalVerts = mesh.vertices;
		}

		private Graphic(
			Material material,
			Size size,
			Layer layer,
			string name,
			Point? position,
			float zOrder,
			IInstance parent,
			float alpha,
			float scale
		)
		{
			// The material must have a main texture; its pixel size is the base for all UV maths.
			textureSize = new Size(material.mainTexture.width, material.mainTexture.height);
			var location = position ?? Point.zero;

			GameObject = new GameObject(name);
			this.scale = scale;
			Size = size;
			Layer = layer ?? UnityLayers.OrthoGui;
			Parent = parent;
			LocalPosition = new Vector3(location.x, location.y, zOrder);
			// Z scale starts at 0 here; the Scale setter later forces it to 1.
			LocalScale = new Vector3(size.Width * scale, size.Height * scale, 0);

			GameObject.AddComponent<MeshRenderer>();
			GameObject.GetComponent<Renderer>().material = material;

			// Skips SetAlpha when the opacity is the default.
			if (!alpha.RoughlyEquals(1.0f))
			{
				this.SetAlpha(alpha);
			}
		}

		public Material Material
		{
			get { return GameObject.GetComponent<Renderer>().sharedMaterial; }
		}

		public override Vector3 Position
		{
			get { return base.Position; }
			// NOTE: Z can't be changed
			set { base.Position = value.SetZ(LocalPosition.z); }
		}

		public float Scale
		{
			get { return scale; }
			set
			{
				var ratio = value / scale;
				scale = value;
				// Rescales by the ratio to the previous scale, so setting Scale replaces it rather
				// than compounding; Z is forced to 1.
				LocalScale = LocalScale.SetXYZ((x, y, z) => new Vector3(x * ratio, y * ratio, 1.0f));
			}
		}

		public Size Size { get; private set; }

		public Sprite Sprite
		{
			// A rebuilt sprite always reports no rotation, even if one was applied.
			get { return new Sprite(spritePosition.x, spritePosition.y, spriteSize.Width, spriteSize.Height, false); }
			set
			{
				spritePosition = value.Location;
				spriteSize = value.Size;
				Size = value.Size;

				// Rotation swaps only the X and Y scale here; unlike the constructor, the vertices
				// are left as they are.
				LocalScale = new Vector3(value.Size.Width * scale, value.Size.Height * scale, LocalScale.z);

				if (value.RotateVerticesCcw)
				{
					LocalScale = new Vector3(LocalScale.y, LocalScale.x, LocalScale.z);
				}

				// The UVs are recomputed from the new rectangle and become the new originals;
				// originalVerts is readonly and stays unchanged.
				mesh.uv = CreateUvs();
				originalUvs = mesh.uv;
			}
		}

		public Point SpritePosition
		{
			get { return spritePosition; }
			set
			{
				// Moving or resizing the rectangle changes only the UVs; Size and LocalScale keep
				// their values.
				spritePosition = value;
				mesh.uv = CreateUvs();
				originalUvs = mesh.uv;
			}
		}

		public Size SpriteSize
		{
			get { return spriteSize; }
			set
			{
				spriteSize = value;
				mesh.uv = CreateUvs();
				originalUvs = mesh.uv;
			}
		}

		public float ZOrder
		{
			get { return Z; }
			set { Z = value; }
		}

		public Vector2[] GetOriginalUvs()
		{
			// Returns a copy, so callers can edit it without altering the stored snapshot.
			return (Vector2[]) originalUvs.Clone();
		}

		public Vector3[] GetOriginalVerts()
		{
			return (Vector3[]) originalVerts.Clone();
		}

		/// <summary>
		/// Returns this so calls can be chained.
		/// </summary>
		public override IInstance Hide()
		{
			Visible = false;
			return this;
		}

		public override IInstance Show()
		{
			Visible = true;
			return this;
		}

		private Mesh CreateMesh(GuiPivotPoints pivot)
		{
			// The vertices form a unit quad shifted by the pivot offset, and LocalScale then
			// stretches it to pixel size. The corner order (0,0), (1,0), (0,1), (1,1) pairs index
			// by index with the order used in CreateUvs.
			var newMesh = GameObject.AddComponent<MeshFilter>().mesh;

			var pivotOffset = PivotOffsetBuilder.Build(pivot);
			newMesh.vertices = new[]
			{
				new Vector3(pivotOffset.x + 0, pivotOffset.y + 0),
				new Vector3(pivotOffset.x + 1, pivotOffset.y + 0),
				new Vector3(pivotOffset.x + 0, pivotOffset.y + 1),
				new Vector3(pivotOffset.x + 1, pivotOffset.y + 1)
			};

			newMesh.triangles = TriangleBuilder.WindCounterClockwise(2, 2);
			newMesh.RecalculateNormals();

			return newMesh;
		}

		private Vector2[] CreateUvs()
		{
			// Converts the pixel rectangle to 0..1 UVs. For example, a 256x128 texture with
			// position (32, 16) and size 64x32 gives uv0 (32, 112), left 0.125, right 0.375, top
			// 0.875 and bottom 0.625.
			float w = textureSize.Width;
			float h = textureSize.Height;

			// NOTE: origin of UV space differs from origin of pixel space - vertically inverting the y coordinate keeps
			// this method consistent with instantiators.
			var uv0 = new Point(spritePosition.x, h - spritePosition.y);
			var size = spriteSize;

			float left = 1.0f / w * uv0.x;
			float right = left + 1.0f / w * size.Width;
			float top = 1.0f / h * uv0.y;
			float bottom = top - 1.0f / h * size.Height;

			return new[]
			{
				new Vector2(left, top),
				new Vector2(right, top),
				new Vector2(left, bottom),
				new Vector2(right, bottom),
			};
		}

		protected override void OnDispose()
		{
			base.OnDispose();

			Object.Destroy(mesh);
		}

		private void RotateVerticesLeft()
		{
			// Moves each corner position one slot around the quad so the texture turns a quarter
			// turn, then swaps the X and Y scale to match the turned footprint.
			var verts = mesh.vertices;
			mesh.vertices = new[] {verts[2], verts[0], verts[3], verts[1]};
			mesh.RecalculateNormals();
			LocalScale = new Vector3(LocalScale.y, LocalScale.x, LocalScale.z);
		}
	}
}
