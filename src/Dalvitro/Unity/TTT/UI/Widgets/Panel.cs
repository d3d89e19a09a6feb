/*
 * Draws a nine-slice panel as one mesh: corner, edge and centre tiles come from one atlas, and
 * each tile owns a 2×2 block of vertices so neighbours can carry different UVs. CreateVertices
 * lays the grid out in 0–1 panel space, CreateUvs fills each block from its atlas rect through
 * UvQuad, and CreateTriangles joins all adjacent vertices, leaving zero-area quads in the seams.
 */
using System;

using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

using UnityEngine;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.UI.Widgets {
  public partial class Panel : OverlayGroup {
    protected static readonly Shader shader = Assets.Shaders.AlphaSelfIllumAlphaCombine;
    /// <summary>
    /// Atlas dimensions that UvQuad divides by to turn rects into 0–1 texture coordinates.
    /// </summary>
    private readonly Size textureSize;
    //Atlas
    private static readonly Rect nw = new SRect(74, 58, 32, 32);
    /// <summary>
    /// With nw, these rects make a left column 32 wide and the other columns 36, and rows 32 high
    /// except the bottom row at 36.
    /// </summary>
    private static readonly Rect n  = new SRect(74, 92, 36, 32);
    private static readonly Rect ne = new SRect(110, 92, 36, 32);
    private static readonly Rect w  = new SRect(150, 58, 32, 32);
    private static readonly Rect c  = new SRect(182, 58, 36, 32);
    private static readonly Rect e  = new SRect(218, 58, 36, 32);
    private static readonly Rect sw = new SRect(150, 90, 32, 36);
    private static readonly Rect s  = new SRect(182, 90, 36, 36);
    private static readonly Rect se = new SRect(218, 90, 36, 36);

    private readonly StandardInstance tiles;
    /// <summary>
    /// Adds a child graphic with the opacity material, inset by 22 across and 29 down (auto-scaled)
    /// at (9, 12).
    /// </summary>
    private void AddOpacity(Material opacityMaterial) {
      IInstance parent = this;
      Graphic.Create(opacityMaterial, new Size(Size.Width - 22f.AutoScaleX(), Size.Height - 29f.AutoScaleY()), UnityLayers.OrthoGui, "Opacity", new SPoint(9f, 12f), Point.zero, new SSize(256f, 56f), parent: parent, zOrder: 1f);
    }

    public static Panel Create(Point position, int width, int height, Material material, string name = null, IInstance parent = null, float zIndex = 0f, Material opacityMaterial = null) {
      return new Panel(name, position, width, height, material, parent, zIndex, opacityMaterial);
    }

    public static Panel CreateBlack(Point position, int width, int height, IInstance parent, string name = null, float zIndex = 1f) {
      return new BlackPanel(name, position, width, height, parent, zIndex);
    }

    public static Panel CreateGrey(Point position, int width, int height, IInstance parent, string name = null, float zIndex = 1f) {
      return new GreyPanel(name, position, width, height, parent, zIndex);
    }

    public static Panel CreateRed(Point position, int width, int height, IInstance parent, string name = null, float zIndex = 1f) {
      return new RedPanel(name, position, width, height, parent, zIndex);
    }

    /// <summary>
    /// Edges count once and the rest count as centre tiles: 4 wide by 3 high gives 32 + 36·2 + 36 =
    /// 140 by 32 + 32 + 36 = 100.
    /// </summary>
    private Size CalculateSize(int tilesWide, int tilesHigh) {
      float width = w.width + c.width * (tilesWide - 2) + e.width;
      float height = n.height + c.height * (tilesHigh - 2) + s.height;
      return new Size(width, height);
    }

    /// <summary>
    /// w and h are tile counts, shadowing the atlas rects; 3×3 tiles give a 6×6 vertex grid.
    /// </summary>
    private void CreateMesh(int w, int h) {
      Mesh mesh = tiles.GameObject.AddComponent<MeshFilter>().mesh;
      int Vw = w * 2;
      int Vh = h * 2;
      mesh.vertices = CreateVertices(Vw, Vh);
      mesh.uv = CreateUvs(Vw, Vh);
      mesh.triangles = CreateTriangles(Vw, Vh).WindCounterClockwise();
      mesh.RecalculateNormals();
    }

    /// <summary>
    /// Two triangles per grid cell; 6×6 vertices give 25 cells and 150 indices, but only the 9
    /// cells inside tiles have area.
    /// </summary>
    private int[] CreateTriangles(int Vw, int Vh) {
      int Tw = Vw - 1;
      int Th = Vh - 1;
      int[] triangles = new int[Tw * Th * 6];
      int t = 0;
      for(int y = 0; y < Th; ++y) {
        for(int x = 0; x < Tw; ++x) {
          triangles[t] = x + y * Vw;
          triangles[t + 1] = x + (y + 1) * Vw;
          triangles[t + 2] = triangles[t] + 1;

          triangles[t + 3] = triangles[t + 1];
          triangles[t + 4] = triangles[t + 3] + 1;
          triangles[t + 5] = triangles[t + 2];
          t += 6;
        }
      }
      return triangles;
    }

    private Vector2[] CreateUvs(int Vw, int Vh) {
      Vector2[] uvs = new Vector2[Vw * Vh];

      Action<Rect, int> getUv = (r, i) => {
        UvQuad quad = new UvQuad(textureSize, r);
        uvs[i] = quad.Uv1;
        uvs[i + 1] = quad.Uv2;
        uvs[i + Vw] = quad.Uv3;
        uvs[i + Vw + 1] = quad.Uv4;
      };

      //Corners
      getUv(nw, 0);
      // Tile blocks start on even rows and columns, so the last column block starts at Vw - 2 and
      // the last row at Vw * (Vh - 2).
      getUv(ne, Vw - 2);
      getUv(sw, Vw * (Vh - 2));
      getUv(se, (Vw * (Vh - 2)) + (Vw - 2));

      //Top&Bottom
      for(int x = 2; x < Vw - 2; x += 2) {
        getUv(n, x);
      }
      for(int x = (Vw * (Vh - 2)) + 2; x < (Vw * (Vh - 2)) + (Vw - 2); x += 2) {
        getUv(s, x);
      }

      //Left&Right && Centre
      for(int y = 2; y < Vh - 2; y += 2) {
        int offset = Vw * y;
        getUv(w, offset);
        for(int x = offset + 2; x < offset + Vw - 2; x += 2) {
          getUv(c, x);
        }
        getUv(e, offset + Vw - 2);
      }
      return uvs;
    }

    /// <summary>
    /// Each inner boundary is stored twice so adjacent blocks meet. 3 tiles wide with a width of
    /// 104 gives x = 0, 32, 32, 68, 68, then 104, all divided by 104.
    /// </summary>
    private Vector3[] CreateVertices(int Vw, int Vh) {
      Vector3[] vertices = new Vector3[Vw * Vh];
      float unitX = 1f / (float)Size.Width;
      float unitY = 1f / (float)Size.Height;
      float[] x = new float[Vw];
      float[] y = new float[Vh];
      int i = 0;
      for(int h = 1; h < Vw - 2; h+=2) {
        x[h + 1] = x[h] = (nw.width + n.width * i++) * unitX;
      }
      // Pinned to 1, so the last tile takes whatever width remains.
      x[x.Length - 1] = 1f;
      i = 0;
      for(int h = 1; h < Vh - 2; h+=2) {
        y[h + 1] = y[h] = (nw.height + w.height * i++) * unitY;
      }
      y[y.Length - 1] = 1f;

      i = 0;
      for(int yy = 0; yy < Vh; ++yy) {
        for(int xx = 0; xx < Vw; ++xx) {
          vertices[i++] = new Vector3(x[xx], y[yy]);
        }
      }

      return vertices;
    }

    protected override void OnDispose() {
      base.OnDispose();
      Material = null;
      tiles.DisposeIfNotNull();
    }

    private class UvQuad {
      public Vector2 Uv1 { get; private set; }
      public Vector2 Uv2 { get; private set; }
      public Vector2 Uv3 { get; private set; }
      public Vector2 Uv4 { get; private set; }

      public UvQuad(Size textureSize, Rect rect) {
        float tw = textureSize.Width;
        float th = textureSize.Height;
        float unitX = 1f / tw;
        float unitY = 1f / th;

        // Rects are measured from the atlas top, so y flips as th - y. Uv1/Uv2 are the top pair
        // and Uv3/Uv4 the next row, as getUv expects.
        Uv1 = new Vector2(rect.x * unitX, (th - rect.y) * unitY);
        Uv2 = new Vector2(rect.xMax * unitX, (th - rect.y) * unitY);
        Uv3 = new Vector2(rect.x * unitX, (th - rect.yMax) * unitY);
        Uv4 = new Vector2(rect.xMax * unitX, (th - rect.yMax) * unitY);
      }
    }
    public Material Material { get; private set; }
  }
}
