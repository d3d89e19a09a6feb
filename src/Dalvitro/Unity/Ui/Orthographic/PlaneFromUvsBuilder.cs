/*
 * Builds a plane mesh from a grid of texture rects, one quad per rect. Quad sizes follow the
 * rects' pixel sizes, scaled so the plane spans 0 to 1 on each axis before the pivot offset is
 * added. Inner seams get two vertex copies in each direction, so each cell has its own four
 * vertices for its UVs, and the quads between the copies have zero area. CreateVerts and CreateUvs
 * fill the same row-major grid that TriangleBuilder indexes.
 */
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Ui.Orthographic
{
    public class PlaneFromUvsBuilder
    {
        public static Mesh Build(Size textureSize, GuiPivotPoints pivot, Rect[] rects, out Size size)
        {
            return Build(textureSize, pivot, new []{rects}, out size);
        }

        public static Mesh Build(Size textureSize, GuiPivotPoints pivot, Rect[][] rects, out Size size)
        {
            // Size sums the first row's widths and the first column's heights, so rects[0] must
            // exist.
            size = CalculateSize(rects);

            var w = rects[0].Length; // rects, not intersections points here ... thus not (w + 1)
            var h = rects.Length; // neither are these

            // Example: 3 rects wide gives vw 6, with one vertex at each outer edge and two at each
            // of the 2 inner seams.
            var vw = (w + 1) * 2 - 2;
            var vh = (h + 1) * 2 - 2;

            return new Mesh
            {
                vertices = CreateVerts(vw*vh, size, rects, pivot),
                triangles = TriangleBuilder.WindCounterClockwise(vw, vh),
                uv = CreateUvs(vw, vh, textureSize, rects)
            };
        }

        private static Size CalculateSize(Rect[][] rects)
        {
            var w = 0f;
            var h = 0f;

            for (var x = 0; x < rects[0].Length; x++)
            {
                w += rects[0][x].width;
            }

            for (var y = 0; y < rects.Length; y++)
            {
                h += rects[y][0].height;
            }
            return new Size(w,h);
        }

        private static Vector2[] CreateUvs(int Vw, int Vh, Size size, Rect[][] rects)
        {
            var uvs = new Vector2[Vw*Vh];
            for (var y = 0; y < Vh; y+= 2) 
            {
                for (var x = 0; x < Vw; x+= 2)
                {
                    var p = rects[y/2][x/2];
                    var index = (y*Vw) + x;
                    var uvq = new UvQuad(size, p);
                    uvs[index] = uvq.Uv1;
                    uvs[index+1] = uvq.Uv2;
                    uvs[index+Vw] = uvq.Uv3;
                    uvs[index+Vw+1] = uvq.Uv4;
                }
            }
            return uvs;
        }

        private static Vector3[] CreateVerts(int Nverts, Size size, Rect[][] rects, GuiPivotPoints pivot)
        {
            var Wn = 1f / size.Width;
            var Hn = 1f / size.Height;

            var vertz = new List<Vector3>(Nverts);
            var po = PivotOffsetBuilder.Build(pivot);

            var y = 0f;
            for (var i = 0; i < rects.Length; i++)
            {
                var xverts = rects[i];
                var xz = CreateXVerts(xverts, Wn, y, po).ToArray();
                // Rows after the first are added twice: one copy ends the previous row of cells
                // and one starts the next. The closing row at y 1 is added once after the loop and
                // uses the last row's x positions.
                if(i > 0) vertz.AddRange(xz);  
                vertz.AddRange(xz);
                y += xverts[0].height*Hn;
            }
            vertz.AddRange(CreateXVerts(rects[rects.Length - 1], Wn, 1, po));
            return vertz.ToArray();
        }

        private static IEnumerable<Vector3> CreateXVerts(Rect[] rects, float Wn, float y, Vector2 po)
        {
            // The row starts at x 0, adds two copies at each seam's running normalized x and
            // closes at x 1, giving 2 * rects.Length vertices.
            var xvert = new List<Vector3>((rects.Length+1)*2);
            var xn = 0f;
            for (var i = 0; i < rects.Length; i++)
            {
                if (i > 0)
                {
                    xn += rects[i-1].width*Wn;
                    xvert.Add(new Vector3(po.x + xn, po.y + y));
                }
                xvert.Add(new Vector3(po.x + xn, po.y + y));
            }
            xvert.Add(new Vector3(po.x + 1, po.y + y));
            return xvert;
        }
    }
}
