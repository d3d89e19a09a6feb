/*
 * Produces triangle index lists for a grid of vertices stored row by row, vertsWide per row. Each
 * cell becomes two triangles, and the two public methods differ only in the order of each
 * triangle's three indices.
 */
using System;

namespace Dalvitro.Unity.Ui.Orthographic
{
    public static class TriangleBuilder
    {
        public static int[] WindClockwise(int vertsWide, int vertsHigh)
        {
            return Wind(vertsWide, vertsHigh, (ints, tris, i) =>
            {
                tris[i] = ints[0];
                tris[i + 1] = ints[1];
                tris[i + 2] = ints[2];
                tris[i + 3] = ints[3];
                tris[i + 4] = ints[4];
                tris[i + 5] = ints[5];
            });
        }

        public static int[] WindCounterClockwise(int vertsWide, int vertsHigh)
        {
            return Wind(vertsWide, vertsHigh, (ints, tris, i) =>
            {
                tris[i] = ints[2];
                tris[i + 1] = ints[1];
                tris[i + 2] = ints[0];
                tris[i + 3] = ints[5];
                tris[i + 4] = ints[4];
                tris[i + 5] = ints[3];
            });
        }

        private static int[] Wind(int vertsWide, int vertsHigh, Action<int[], int[], int> action)
        {
            var w = vertsWide;
            var h = vertsHigh;

            var w1 = w - 1;
            var h1 = h - 1;
            // A grid one vertex wide or high gives an empty array.
            var tris = new int[w1 * h1 * 6];                    
            var index = 0;

            for (var y = 0; y < h1; y++)
            {
                for (var x = 0; x < w1; x++)
                {                    
                    var entries = Calculate(y, w, x);
                    action(entries, tris, index);
                    index += 6;
                }
            }
            return tris;
        }

        private static int[] Calculate(int y, int Vw, int x)
        {
            var entries = new int[6];
            // For vertsWide 3 and cell (0, 0) the entries are 0, 3, 1 and 3, 4, 1, splitting the
            // cell between rows y and y + 1 along the diagonal from index 3 to index 1;
            // WindCounterClockwise emits them as 1, 3, 0 and 1, 4, 3.
            entries[0] = x + y*Vw;
            entries[1] = x + (y+1)*Vw;
            entries[2] = entries[0] + 1;
            entries[3] = entries[1];
            entries[4] = entries[3] + 1;
            entries[5] = entries[2];
            return entries;
        }


    }
}
