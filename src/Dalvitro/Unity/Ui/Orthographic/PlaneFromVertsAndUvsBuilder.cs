/*
 * Builds a plane mesh from a grid of pixel positions, each also holding the texture rect of the
 * cell whose first corner it is. Positions are divided by size and shifted by the pivot offset.
 * Interior points are written twice across and interior rows twice down, so each cell owns four
 * vertices for its UVs. Both vertices and UVs follow TriangleBuilder's row-major vw-by-vh layout.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Ui.Orthographic
{
    public static class PlaneFromVertsAndUvsBuilder
    {
        public static Mesh Build(Size size, Size textureSize, GuiPivotPoints pivot, PixVert[][] pixVerts)
        {
            var w = pixVerts[0].Length;
            var h = pixVerts.Length;

            var vw = (w * 2) - 2; // x2 for horizontal doubling of verts, -2 for no far-side verts
            var vh = (h * 2) - 2; // x2 for vertical doubling of verts, -2 for no bottom verts

            // Example: 3 points wide and 2 high gives vw 4 and vh 2, each row being v0, v1, v1, v2
            // with a zero-width middle quad.
            var verts = CreateVerts(w, h, vw, vh, size, pixVerts, pivot);

            var mesh = new Mesh
            {
                vertices = verts,
                triangles = TriangleBuilder.WindCounterClockwise(vw, vh),
                uv = CreateUvs(vw, vh, textureSize, pixVerts)
            };
            mesh.RecalculateNormals();
            return mesh;
        }

        private static Vector2[] CreateUvs(int Vw, int Vh, Size size, PixVert[][] pixVert)
        {           
            var uvs = new Vector2[Vw*Vh];
            for (var y = 0; y < Vh; y+=2)
            {
                for (var x = 0; x < Vw; x+=2)
                {
                    // Only points below w - 1 across and h - 1 down are read, so the Uvs of the
                    // last column and the last row go unused.
                    var p = pixVert[y/2][x/2];
                    var index = (y * Vw) + x;
                    var uvq = new UvQuad(size, p.Uv);
                    uvs[index] = uvq.Uv1;
                    uvs[index + 1] = uvq.Uv2;
                    uvs[index + Vw] = uvq.Uv3;
                    uvs[index + Vw + 1] = uvq.Uv4;
                }
            }

            return uvs;
        }

        private static Vector3[] CreateVerts(int w, int h, int Vw, int Vh, Size size, PixVert[][] pixVert, GuiPivotPoints pivot)
        {
            var vertz = new Vector3[Vw*Vh];

            var Wn = 1f/ size.Width;
            var Hn = 1f / size.Height;
            var po = PivotOffsetBuilder.Build(pivot);

            var i = 0; //verts index;
            for (var y = 0; y < h; y++)
            {
                for (var x = 0; x < w; x++)
                {
                    var v = pixVert[y][x];
                    var xn = v.X*Wn;
                    var yn = v.Y*Hn;
                    var xyn = new Vector3(po.x + xn, po.y + yn);

                    if (x == 0 || x == w - 1) //corner pieces
                    {
                        vertz[i++] = xyn;
                        continue;
                    }
                    vertz[i++] = xyn;
                    vertz[i++] = xyn;
                }
                // After each interior row, the Vw vertices just written are copied again so the
                // cells on either side of that row keep separate vertices.
                if (y <= 0 || y >= h - 1) continue;
                var istart = i - Vw;
                var iend = i;
                for (var j = istart; j < iend; j++) //the vertical double loop
                {
                    vertz[i++] = vertz[j]; 
                }
            }

            return vertz;
        }
    }
}
