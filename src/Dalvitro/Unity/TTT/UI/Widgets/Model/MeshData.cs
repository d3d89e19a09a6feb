/*
 * Packs glyph quads into arrays preallocated for glyphCount glyphs and hands them to a Unity Mesh.
 * Each glyph gets four vertices, UVs and colors plus six triangle indices. Add writes each glyph
 * at the next slot and widens a running bounding box that GetVertExtents reports.
 */
using UnityEngine;
using Lanrimex.Core.Extensions;
using Dalvitro.Unity.TTT.UI.Widgets.Model.Characters;

namespace Dalvitro.Unity.TTT.UI.Widgets.Model
{
    internal class MeshData
    {
        private readonly Color[] colors;
        private readonly int[] tris;
        private readonly Vector2[] uvs;
        private readonly Vector3[] verts;

        private int index;

        /// <summary>
        /// The bounds start at 0 rather than at the first vertex, so the reported rectangle always
        /// contains the origin.
        /// </summary>
        private float l;
        private float r;
        private float t;
        private float b;

        public MeshData(int glyphCount)
        {
            colors = new Color[glyphCount*4];
            tris = new int[glyphCount*6];
            uvs = new Vector2[glyphCount*4];
            verts = new Vector3[glyphCount*4];
        }

        private static int[] CreateTriangles(int i)
        {
            var quad = new int[6];

            // if we have 1 quad, we will have 4 vertices
            // so we have to move our tri point by i * 4 for
            // each new quad. i is 0 for the first one
            int offset = i*4;

            // For i = 1 this yields 4, 5, 6 and 4, 6, 7, which are TL-TR-BR and TL-BR-BL in the
            // corner order Glyph uses.
            quad[0] = offset;
            quad[1] = offset + 1;
            quad[2] = offset + 2;

            quad[3] = offset;
            quad[4] = offset + 2;
            quad[5] = offset + 3;

            return quad;
        }

        public void Add(Glyph glyph)
        {
            colors.Update(index*4, glyph.Colors);
            tris.Update(index*6, CreateTriangles(index));
            uvs.Update(index*4, glyph.Uvs);
            verts.Update(index*4, glyph.Vertices);

            foreach (Vector3 vert in glyph.Vertices)
            {
                if (vert.x < l) l = vert.x;
                if (vert.x > r) r = vert.x;
                if (vert.y < b) b = vert.y;
                if (vert.y > t) t = vert.y;
            }
            
            index++;
        }

        public void ApplyTo(Mesh mesh)
        {
            mesh.vertices = verts;
            mesh.triangles = tris;
            mesh.uv = uvs;
            mesh.colors = colors;
        }

        public Rect GetVertExtents()
        {
            // Example: l -2, r 30, b -7 and t 5 give a rect at (-2, -7) sized 32 by 12.
            return new Rect(l, b, r - l, t - b);
        }
    }
}
