using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A panel of nine-slice tiles from a panel atlas: corners, edges and a centre repeated to
    /// the given number of tiles across and down. ZS, AT and BT make black, grey and red panels.
    /// </summary>
    public class EZB : OverlayGroupNode
    {
        private static UnityEngine.Material black;
        private static UnityEngine.Material grey;
        private static UnityEngine.Material red;

        private readonly Dimensions textureSize;
        private readonly MN tiles;
        private readonly Rect nw = Tile(74, 58, 32, 32);
        private readonly Rect n = Tile(74, 92, 36, 32);
        private readonly Rect ne = Tile(110, 92, 36, 32);
        private readonly Rect w = Tile(150, 58, 32, 32);
        private readonly Rect c = Tile(182, 58, 36, 32);
        private readonly Rect e = Tile(218, 58, 36, 32);
        private readonly Rect sw = Tile(150, 90, 32, 36);
        private readonly Rect s = Tile(182, 90, 36, 36);
        private readonly Rect se = Tile(218, 90, 36, 36);

        /// <summary>
        /// Edge tiles take one column and one row each, so the grid must be at least 2 by 2.
        /// </summary>
        protected EZB(string name, Point2D position, int width, int height, UnityEngine.Material material, ISceneNode parent,
            float zOrder, UnityEngine.Material opacityMaterial = null)
            : base(name, null, position, parent, null, zOrder)
        {
            textureSize = new Dimensions(material.mainTexture.width, material.mainTexture.height);
            Size = new Dimensions(w.width + c.width * (width - 2) + e.width, n.height + c.height * (height - 2) + s.height);
            tiles = new MN(new GameObject("Tiles"), "Tiles", Layer);
            tiles.Parent = this;
            tiles.LocalPosition = Vector3.zero;
            CreateMesh(width, height);
            tiles.GameObject.AddComponent<MeshRenderer>();
            MR = material;
            tiles.LocalScale = new Vector3(Size.Width, Size.Height, 1f);
            if (opacityMaterial != null)
            {
                Runtime.TexturedQuad.Create(opacityMaterial, new Dimensions(Size.Width - ScaledX.BB(ScaledX.BB(22f)), Size.Height - ScaledY.BB(ScaledY.BB(29f))), Runtime.NodeLayers.OrthoGui,
                    "Opacity", new Point2D(ScaledX.BB(ScaledX.BB(9f)), ScaledY.BB(ScaledY.BB(12f))), Point2D.Zero,
                    new Dimensions(ScaledX.BB(ScaledX.BB(256f)), ScaledY.BB(ScaledY.BB(56f))), false, 1f, this);
            }
        }

        public UnityEngine.Material MR
        {
            get { return tiles.GameObject.GetComponent<Renderer>().sharedMaterial; }
            set { tiles.GameObject.GetComponent<Renderer>().sharedMaterial = value; }
        }

        public static EZB LR(Point2D position, int width, int height, UnityEngine.Material material, string name = null,
            ISceneNode parent = null, float zOrder = 0f, UnityEngine.Material opacityMaterial = null)
        {
            return new EZB(name, position, width, height, material, parent, zOrder, opacityMaterial);
        }

        public static EZB ZS(Point2D position, int width, int height, ISceneNode parent, string name = null, float zOrder = 1f)
        {
            return new EZB(name, position, width, height, Atlas(ref black, "BlackAtlas"), parent, zOrder);
        }

        public static EZB AT(Point2D position, int width, int height, ISceneNode parent, string name = null, float zOrder = 1f)
        {
            return new EZB(name, position, width, height, Atlas(ref grey, "GreyAtlas"), parent, zOrder);
        }

        public static EZB BT(Point2D position, int width, int height, ISceneNode parent, string name = null, float zOrder = 1f)
        {
            return new EZB(name, position, width, height, Atlas(ref red, "RedAtlas"), parent, zOrder);
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            MR = null;
            DisposableExtensions.SafeDispose(tiles);
        }

        /// <summary>
        /// Each colour's material is built once and shared by every panel of that colour.
        /// </summary>
        private static UnityEngine.Material Atlas(ref UnityEngine.Material material, string atlas)
        {
            if (material == null)
            {
                material = new UnityEngine.Material(UnityAssets.Shaders.AlphaSelfIllumAlphaCombine);
                material.mainTexture = Resources.Load<Texture2D>("Textures/Atlases/Panels/" + atlas);
            }
            return material;
        }

        private static Rect Tile(float x, float y, float width, float height)
        {
            return new Rect(ScaledX.BB(ScaledX.BB(x)), ScaledY.BB(ScaledY.BB(y)), ScaledX.BB(ScaledX.BB(width)), ScaledY.BB(ScaledY.BB(height)));
        }

        /// <summary>
        /// Every tile gets its own 2 by 2 vertices, so neighbouring tiles share positions but not
        /// UVs. The grid is built y-up, so the winding is reversed to face the camera.
        /// </summary>
        private void CreateMesh(int width, int height)
        {
            var mesh = tiles.GameObject.AddComponent<MeshFilter>().mesh;
            var vw = width * 2;
            var vh = height * 2;
            mesh.vertices = CreateVertices(vw, vh);
            mesh.uv = CreateUvs(vw, vh);
            mesh.triangles = OverlayNodeHelpers.WindCounterClockwise(CreateTriangles(vw, vh));
            mesh.RecalculateNormals();
        }

        /// <summary>
        /// Only the even cells are tiles; the odd cells between them span no width, since their
        /// edge vertices share a position.
        /// </summary>
        private static int[] CreateTriangles(int vw, int vh)
        {
            var tw = vw - 1;
            var th = vh - 1;
            var triangles = new int[tw * th * 6];
            var t = 0;
            for (var y = 0; y < th; ++y)
            {
                for (var x = 0; x < tw; ++x)
                {
                    triangles[t] = x + y * vw;
                    triangles[t + 1] = x + (y + 1) * vw;
                    triangles[t + 2] = triangles[t] + 1;
                    triangles[t + 3] = triangles[t + 1];
                    triangles[t + 4] = triangles[t + 3] + 1;
                    triangles[t + 5] = triangles[t + 2];
                    t += 6;
                }
            }
            return triangles;
        }

        private Vector2[] CreateUvs(int vw, int vh)
        {
            var uvs = new Vector2[vw * vh];
            Action<Rect, int> setUv = (r, i) =>
            {
                var unitX = 1f / textureSize.Width;
                var unitY = 1f / textureSize.Height;
                var th = textureSize.Height;
                uvs[i] = new Vector2(r.x * unitX, (th - r.y) * unitY);
                uvs[i + 1] = new Vector2(r.xMax * unitX, (th - r.y) * unitY);
                uvs[i + vw] = new Vector2(r.x * unitX, (th - r.yMax) * unitY);
                uvs[i + vw + 1] = new Vector2(r.xMax * unitX, (th - r.yMax) * unitY);
            };
            var lastRow = vw * (vh - 2);
            setUv(nw, 0);
            setUv(ne, vw - 2);
            setUv(sw, lastRow);
            setUv(se, lastRow + vw - 2);
            for (var x = 2; x < vw - 2; x += 2)
            {
                setUv(n, x);
            }
            for (var x = lastRow + 2; x < lastRow + vw - 2; x += 2)
            {
                setUv(s, x);
            }
            for (var y = 2; y < vh - 2; y += 2)
            {
                var offset = vw * y;
                setUv(w, offset);
                for (var x = offset + 2; x < offset + vw - 2; x += 2)
                {
                    setUv(c, x);
                }
                setUv(e, offset + vw - 2);
            }
            return uvs;
        }

        /// <summary>
        /// Vertices run from 0 to 1 of the panel's size, and the tiles node is scaled to it. Each
        /// boundary is stored twice, so neighbouring tiles meet without a gap; the outer edge is
        /// pinned to 1, so the last tile takes up any rounding.
        /// </summary>
        private Vector3[] CreateVertices(int vw, int vh)
        {
            var vertices = new Vector3[vw * vh];
            var unitX = 1f / Size.Width;
            var unitY = 1f / Size.Height;
            var x = new float[vw];
            var y = new float[vh];
            var i = 0;
            for (var h = 1; h < vw - 2; h += 2)
            {
                x[h + 1] = x[h] = (nw.width + n.width * i++) * unitX;
            }
            x[x.Length - 1] = 1f;
            i = 0;
            for (var h = 1; h < vh - 2; h += 2)
            {
                y[h + 1] = y[h] = (nw.height + w.height * i++) * unitY;
            }
            y[y.Length - 1] = 1f;
            i = 0;
            for (var yy = 0; yy < vh; ++yy)
            {
                for (var xx = 0; xx < vw; ++xx)
                {
                    vertices[i++] = new Vector3(x[xx], y[yy]);
                }
            }
            return vertices;
        }
    }
}
