using UnityEngine;


namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class PlaceholderNode : SceneNode, IGraphicNode {
        private readonly Mesh mesh;
        private readonly Vector2[] uvs;
        private readonly Vector3[] vertices;

        /// <summary>
        /// Builds a quad mesh; the mesh is in unit space and LocalScale carries the
        /// real size.
        /// </summary>
        public PlaceholderNode(Dimensions a, NodeLayer b = null, string g = "Placeholder?", Point2D? k = null, float l = 0f, ISceneNode m = null, PivotPoint n = PivotPoint.AB, bool o = false) {
            GameObject = new GameObject(g);
            Point2D origin;
            Point2D? requested = k;
            // With no origin given, Point2D.Zero is used.
            origin = requested.HasValue ? requested.GetValueOrDefault() : Point2D.Zero;
            Size = a;
            Layer = b ?? NodeLayers.OrthoGui;
            Parent = m;
            LocalPosition = new Vector3(origin.X, origin.Y, l);
            LocalScale = new Vector3(a.Width, a.Height);

            if(o)
                GameObject.AddComponent<MeshRenderer>();

            GameObject.AddComponent<MeshFilter>().mesh = this.mesh = BuildMesh(a, n);
            // The uv and vertex arrays are copied once here; later edits to the mesh are not seen
            // by GetOriginalUvs or GetOriginalVerts.
            this.uvs = this.mesh.uv;
            this.vertices = this.mesh.vertices;
        }

        private Mesh BuildMesh(Dimensions source, PivotPoint anchor) {
            Dimensions size = this.Size;
            Dimensions tileSize = source;
            PivotPoint originPoint = anchor;
            // A 2x2 corner grid, so the mesh is a single quad.
            QH[][] corners = new QH[][] {new QH[] {new QH(0f, 0f), new QH(source.Width, 0f)}, new QH[] {new QH(0f, source.Height), new QH(source.Width, source.Height)}};
            return GridMeshBuilder.AB(size, tileSize, originPoint, corners);
        }

        public Dimensions Size {
            get;
            private set;
        }

        public float ZOrder {
            get { return this.Z;}
            set { this.Z = value;}
        }

        /// <summary>
        /// Returns copies so callers cannot change the stored arrays.
        /// </summary>
        public Vector2[] GetOriginalUvs() {
            return (Vector2[])this.uvs.Clone();
        }

        public Vector3[] GetOriginalVerts() {
            return (Vector3[])this.vertices.Clone();
        }
    }
}
