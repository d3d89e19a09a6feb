/*
 * Builds a quad GameObject with a MeshRenderer whose size in pixels comes from its local scale on
 * a unit mesh, and whose UVs select a pixel region of the material's main texture. Every public
 * constructor first runs the private shared constructor, which sets the material, position, scale
 * and alpha. One path then builds a pivot-offset unit square and UVs from the stored sprite
 * position and size; the other installs a caller-supplied mesh as is. The Create overloads and RQ
 * choose between these paths. The Sprite and SpritePosition setters later rebuild the UVs from the
 * same stored fields and textureSize.
 */
using Dalvitro.Unity.Ui.Orthographic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A textured quad whose mesh is scaled to its size in pixels, with its UVs cut from a sprite
    /// region of the material's main texture.
    /// </summary>
    public class TexturedQuad : SceneNode, IOverlayNode
    {
        private readonly Mesh mesh;
        private readonly Dimensions textureSize;
        private Point2D spritePosition;
        private Dimensions spriteSize;

        /// <summary>
        /// Without a sprite region the whole quad is taken from the texture origin.
        /// </summary>
        protected TexturedQuad(UnityEngine.Material material, Dimensions size, NodeLayer layer, string name, Point2D? position, Point2D? spritePosition,
            Dimensions? spriteSize, bool rotateVerticesLeft, float zOrder, ISceneNode parent, float alpha, PivotPoint pivot, float scale = 1f)
            : this(material, size, layer, name, position, zOrder, parent, alpha, scale)
        {
            this.spritePosition = spritePosition ?? Point2D.Zero;
            this.spriteSize = spriteSize ?? size;
            // Runs after the chained constructor because CreateMesh adds the MeshFilter to the
            // GameObject created there.
            mesh = CreateMesh(pivot);
            // The UVs need both the sprite fields set just above and textureSize from the shared
            // constructor, so this has to come after both.
            mesh.uv = CreateUvs();
            if (rotateVerticesLeft)
            {
                // Applied after the UVs are built: it only reorders vertices and swaps the scale,
                // so the texture region stays the same but appears a quarter turn around.
                RotateVerticesLeft();
            }
        }

        /// <summary>
        /// The mesh is used as given, with its own vertices and UVs.
        /// </summary>
        protected TexturedQuad(UnityEngine.Material material, Mesh mesh, Dimensions size, NodeLayer layer, string name, Point2D? position,
            float zOrder, ISceneNode parent, float alpha, float scale)
            : this(material, size, layer, name, position, zOrder, parent, alpha, scale)
        {
            // The field and the MeshFilter refer to the caller's mesh, so OnDispose destroys that
            // mesh too.
            this.mesh = GameObject.AddComponent<MeshFilter>().mesh = mesh;
        }

        /// <summary>
        /// Shared setup; the material must have a main texture, since its size maps sprite pixels
        /// to UVs.
        /// </summary>
        private TexturedQuad(UnityEngine.Material material, Dimensions size, NodeLayer layer, string name, Point2D? position, float zOrder,
            ISceneNode parent, float alpha, float scale)
        {
            // Read once here, so material.mainTexture must be non-null; later texture swaps do not
            // change the UV mapping.
            textureSize = new Dimensions(material.mainTexture.width, material.mainTexture.height);
            var location = position ?? Point2D.Zero;
            GameObject = new GameObject(name);
            Size = size;
            Layer = layer ?? Runtime.NodeLayers.OrthoGui;
            Parent = parent;
            // zOrder is stored in the position's z component, which is what ZOrder reads and
            // writes.
            LocalPosition = new Vector3(location.X, location.Y, zOrder);
            // The mesh spans one unit, so the scale sets the on-screen size; for example, size 64
            // by 32 with scale 2 gives 128 by 64.
            LocalScale = new Vector3(size.Width * scale, size.Height * scale, 0);
            GameObject.AddComponent<MeshRenderer>();
            GameObject.GetComponent<Renderer>().material = material;
            // Reading Renderer.material gives this renderer its own material copy, so only quads
            // with a non-default alpha stop sharing the material.
            if (alpha != 1f)
            {
                var instanceMaterial = GameObject.GetComponent<Renderer>().material;
                // Materials without a _Color property keep full opacity, whatever alpha is passed.
                if (instanceMaterial.HasProperty("_Color"))
                {
                    var colour = instanceMaterial.color;
                    colour.a = alpha;
                    instanceMaterial.color = colour;
                }
            }
        }

        public static TexturedQuad Create(UnityEngine.Material material, Mesh mesh, Dimensions size, NodeLayer layer = null, string name = "Graphic?",
            Point2D? position = null, float zOrder = 0f, ISceneNode parent = null, float alpha = 1f, float scale = 1f)
        {
            return new TexturedQuad(material, mesh, size, layer, name, position, zOrder, parent, alpha, scale);
        }

        public static TexturedQuad Create(UnityEngine.Material material, Dimensions size, NodeLayer layer = null, string name = "Graphic?",
            Point2D? position = null, Point2D? spritePosition = null, Dimensions? spriteSize = null, bool rotateVerticesLeft = false,
            float zOrder = 0f, ISceneNode parent = null, float alpha = 1f, PivotPoint pivot = PivotPoint.AB, float scale = 1f)
        {
            return new TexturedQuad(material, size, layer, name, position, spritePosition, spriteSize, rotateVerticesLeft, zOrder,
                parent, alpha, pivot, scale);
        }

        /// <summary>
        /// The sprite gives both the size on screen and the texture region; the rotation falls
        /// back to the sprite's own flag.
        /// </summary>
        public static TexturedQuad Create(UnityEngine.Material material, SpriteRegion sprite, NodeLayer layer = null, string name = "Graphic?",
            Point2D? position = null, bool? rotateVerticesLeft = null, float zOrder = 0f, ISceneNode parent = null,
            float alpha = 1f, PivotPoint pivot = PivotPoint.AB, float scale = 1f)
        {
            return new TexturedQuad(material, sprite.Size, layer, name, position, sprite.Position, sprite.Size,
                rotateVerticesLeft ?? sprite.RotatedCcw, zOrder, parent, alpha, pivot, scale);
        }

        public static TexturedQuad RQ(UnityEngine.Material material, SpriteRegion sprite, NodeLayer layer = null, string name = "Graphic?",
            Point2D? position = null, bool? rotateVerticesLeft = null, float zOrder = 0f, ISceneNode parent = null,
            float alpha = 1f, PivotPoint pivot = PivotPoint.AB, float scale = 1f)
        {
            return Create(material, sprite, layer, name, position, rotateVerticesLeft, zOrder, parent, alpha, pivot, scale);
        }

        public static UnityEngine.Material GS(UnityEngine.Texture texture, Shader shader)
        {
            return new UnityEngine.Material(shader) { mainTexture = texture };
        }

        public UnityEngine.Material MR
        {
            get { return GameObject.GetComponent<Renderer>().sharedMaterial; }
        }

        public Dimensions Size { get; private set; }

        public float ZOrder
        {
            get { return Z; }
            set { Z = value; }
        }

        /// <summary>
        /// The size is taken from the sprite before a rotation swaps width and height.
        /// </summary>
        public SpriteRegion Sprite
        {
            set
            {
                spritePosition = value.Position;
                spriteSize = value.Size;
                Size = value.Size;
                // This resets the scale to the sprite's size and drops any scale factor given at
                // construction.
                LocalScale = new Vector3(value.Size.Width, value.Size.Height, LocalScale.z);
                if (value.RotatedCcw)
                {
                    // A rotated sprite has its width and height swapped on screen, but the mesh
                    // vertices are left as they are.
                    LocalScale = new Vector3(LocalScale.y, LocalScale.x, LocalScale.z);
                }
                mesh.uv = CreateUvs();
            }
        }

        public Point2D SpritePosition
        {
            set
            {
                spritePosition = value;
                // Only the region's origin moves; spriteSize stays the same, so the selected area
                // keeps its dimensions.
                mesh.uv = CreateUvs();
            }
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            // A Mesh is not destroyed along with its GameObject, so it is freed here after the
            // base cleanup.
            Object.Destroy(mesh);
        }

        /// <summary>
        /// A unit square offset by the pivot, in the order bottom left, bottom right, top left,
        /// top right, as CreateUvs gives its corners.
        /// </summary>
        private Mesh CreateMesh(PivotPoint pivot)
        {
            var newMesh = GameObject.AddComponent<MeshFilter>().mesh;
            var offset = PivotOffset(pivot);
            newMesh.vertices = new[]
            {
                new Vector3(offset.x + 0, offset.y + 0),
                new Vector3(offset.x + 1, offset.y + 0),
                new Vector3(offset.x + 0, offset.y + 1),
                new Vector3(offset.x + 1, offset.y + 1)
            };
            newMesh.triangles = TriangleBuilder.WindCounterClockwise(2, 2);
            newMesh.RecalculateNormals();
            return newMesh;
        }

        private static Vector2 PivotOffset(PivotPoint pivot)
        {
            // The pivot's numeric value indexes a 3 by 3 grid, column first; for example, value 4
            // gives column 1 and row 1, an offset of (-0.5, -0.5) that centres the quad, and value
            // 8 gives (-1, -1).
            var column = (int) pivot % 3;
            var row = (int) pivot / 3;
            return new Vector2(-0.5f * column, -0.5f * row);
        }

        /// <summary>
        /// UV y grows upward while sprite y is measured downward, so the sprite's y is flipped
        /// against the texture height.
        /// </summary>
        private Vector2[] CreateUvs()
        {
            float w = textureSize.Width;
            float h = textureSize.Height;
            // Pixel values are divided by the texture size; for a 256 by 256 texture and a 32 by
            // 16 sprite at (64, 32), left is 0.25, right is 0.375, top is 0.875 and bottom is
            // 0.8125.
            float left = 1.0f / w * spritePosition.X;
            float right = left + 1.0f / w * spriteSize.Width;
            float top = 1.0f / h * (h - spritePosition.Y);
            float bottom = top - 1.0f / h * spriteSize.Height;
            return new[]
            {
                new Vector2(left, top),
                new Vector2(right, top),
                new Vector2(left, bottom),
                new Vector2(right, bottom)
            };
        }

        private void RotateVerticesLeft()
        {
            var vertices = mesh.vertices;
            // The UVs keep their indices, so moving positions under them turns the image; the
            // normals and the x and y scale are then updated to match.
            mesh.vertices = new[] { vertices[2], vertices[0], vertices[3], vertices[1] };
            mesh.RecalculateNormals();
            LocalScale = new Vector3(LocalScale.y, LocalScale.x, LocalScale.z);
        }
    }
}
