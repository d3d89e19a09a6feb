/*
 * Builds a plane mesh in which each grid cell is its own quad. Its PixVert2 gives the pixel rect
 * the quad covers, the texture rect it samples and a flag that turns the UVs. Every cell writes
 * four vertices into a 2w-by-2h row-major grid, so TriangleBuilder also emits quads joining
 * neighbouring cells' edges. Those joining quads have zero area when the cells touch, as with
 * sprites laid out by Sprite.ToContiguousArrayOfPixVerts.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Ui.Orthographic
{
    public static class PlaneFromVertsAndUvsBuilder2
    {
        public static Mesh Build(Size size, Size textureSize, GuiPivotPoints pivot, PixVert2[][] pixVerts)
        {
            var w = pixVerts[0].Length;
            var h = pixVerts.Length;

            var vw = (w * 2); // x2 for horizontal doubling of verts
            var vh = (h * 2); // x2 for vertical doubling of verts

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

        private static Vector2[] CreateUvs(int Vw, int Vh, Size size, PixVert2[][] pixVert)
        {           
            var uvs = new Vector2[Vw*Vh];
            for (var y = 0; y < Vh; y+=2)
            {
                for (var x = 0; x < Vw; x+=2)
                {
                    var p = pixVert[y/2][x/2];
                    var index = (y * Vw) + x;
                    var uvq = new UvQuad(size, p.Uv);
                    // With the flag set, each corner takes the UV that the unrotated case gives
                    // the next corner in the order yMin-left, yMin-right, yMax-right, yMax-left,
                    // moving the image one corner round the quad.
                    if (p.RotateCcwise) 
                    {
                        uvs[index] = uvq.Uv2;
                        uvs[index + 1] = uvq.Uv4;
                        uvs[index + Vw] = uvq.Uv1;
                        uvs[index + Vw + 1] = uvq.Uv3;
                    }
                    else
                    {                        
                        uvs[index] = uvq.Uv1;
                        uvs[index + 1] = uvq.Uv2;
                        uvs[index + Vw] = uvq.Uv3;
                        uvs[index + Vw + 1] = uvq.Uv4;
                    }
                }
            }

            return uvs;
        }


        private static Vector3[] CreateVerts(int w, int h, int Vw, int Vh, Size size, PixVert2[][] pixVert, GuiPivotPoints pivot)
        {
            var vertz = new Vector3[Vw*Vh];

            var Wn = 1f/ size.Width;
            var Hn = 1f / size.Height;
            var po = PivotOffsetBuilder.Build(pivot);

            for (var y = 0; y < h; y++)
            {
                // Cell row y owns vertex rows 2y (its yMin edge) and 2y + 1 (its yMax edge), and
                // each cell fills two adjacent columns, so ioffset advances by 2 per cell.
                var ioffset = Vw * (y * 2); 
                for (var x = 0; x < w; x++)
                {
                    var sv = pixVert[y][x].Vert;
                    var left = po.x + (Wn * sv.xMin);
                    var right = po.x + (Wn*sv.xMax);
                    var bottom = po.y + (Hn*sv.yMin);
                    var top = po.y + (Hn*sv.yMax);

                    vertz[ioffset] = new Vector3(left, bottom); 
                    vertz[ioffset + Vw] = new Vector3(left, top); 
                    ioffset++;
                    
                    vertz[ioffset] = new Vector3(right, bottom); 
                    vertz[ioffset + Vw] = new Vector3(right, top); 
                    ioffset++;
                }
            }

            return vertz;
        }
    }
}
