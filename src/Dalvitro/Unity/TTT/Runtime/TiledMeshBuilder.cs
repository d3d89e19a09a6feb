/*
 * Builds a mesh from rows of texture rects, one quad per rect, with four vertices of its own for
 * each quad. Positions are normalised to the unit square by the total tile size, shifted by the
 * pivot offset and written row by row, and BuildUvs fills the same layout in 2 by 2 blocks. The
 * total size in tile units comes back through the out parameter.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class TiledMeshBuilder {
        public TiledMeshBuilder() {
        }

        /// <summary>
        /// Treats the array as a single row of tiles.
        /// </summary>
        public static Mesh AB(Dimensions a, PivotPoint b, Rect[] g, out Dimensions k) {
            return AB(a, b, new Rect[][] {g}, out k);
        }

        public static Mesh AB(Dimensions a, PivotPoint b, Rect[][] g, out Dimensions k) {
            k = CalculateSize(g);
            int columns = g[0].Length;
            int rows = g.Length;
            // Comes to twice the tile count on each axis, so 3 tiles per row in 2 rows give 6
            // vertex columns and 4 vertex rows.
            int vertexColumns = (columns + 1) * 2 - 2;
            int vertexRows = (rows + 1) * 2 - 2;
            Mesh mesh = new Mesh();
            mesh.vertices = BuildVertices(vertexColumns * vertexRows, k, g, b);
            mesh.triangles = Triangles.WindCounterClockwise(vertexColumns, vertexRows);
            mesh.uv = BuildUvs(vertexColumns, vertexRows, a, g);
            return mesh;
        }

        /// <summary>
        /// Width sums the first row and height sums the first column, so the other rows and columns
        /// do not affect it.
        /// </summary>
        private static Dimensions CalculateSize(Rect[][] tiles) {
            float x = 0f;
            float y = 0f;
            int i;

            for(i = 0; i < tiles[0].Length; i++)
                x += tiles[0][i].width;

            for(i = 0; i < tiles.Length; i++)
                y += tiles[i][0].height;

            return new Dimensions(x, y);
        }

        private static Vector2[] BuildUvs(int columns, int rows, Dimensions textureSize, Rect[][] tiles) {
            Vector2[] vectorArray = new Vector2[columns * rows];
            for(int i = 0; i < rows; i += 2)
                for(int j = 0; j < columns; j += 2) {
                    Rect tile = tiles[i / 2][j / 2];
                    int index = i * columns + j;
                    NodeUvQuad plane = new NodeUvQuad(textureSize, tile);
                    vectorArray[index] = plane.Uv1;
                    vectorArray[index + 1] = plane.Uv2;
                    vectorArray[index + columns] = plane.Uv3;
                    vectorArray[index + columns + 1] = plane.Uv4;
                }

            return vectorArray;
        }

        private static Vector3[] BuildVertices(int capacity, Dimensions size, Rect[][] tiles, PivotPoint origin) {
            float width = 1f / size.Width;
            float height = 1f / size.Height;
            List<Vector3> list = new List<Vector3>(capacity);
            Vector2 location = PivotOffsets.Build(origin);
            float num = 0f;

            for(int i = 0; i < tiles.Length; i++) {
                Rect[] array = tiles[i];
                IEnumerable<Vector3> enumerable = BuildRow(array, width, num, location);

                // Rows after the first are added twice: one copy closes the tile row above and the
                // other opens this one.
                if(i > 0)
                    list.AddRange(enumerable);

                list.AddRange(enumerable);
                num += array[0].height * height;
            }

            // The top edge is fixed at 1, the normalised total height, and uses the last row's
            // widths.
            list.AddRange(BuildRow(tiles[tiles.Length - 1], width, 1f, location));
            return list.ToArray();
        }

        /// <summary>
        /// Worked case: widths 32 and 64 with a scale of 1/96 give x values 0, 0.333, 0.333 and 1;
        /// the last value is set to 1 whatever the widths add up to.
        /// </summary>
        private static IEnumerable<Vector3> BuildRow(Rect[] row, float scale, float offsetY, Vector2 location) {
            List<Vector3> list = new List<Vector3>((row.Length + 1) * 2);
            float x = 0f;

            for(int i = 0; i < row.Length; i++) {
                if(i > 0) {
                    x += row[i - 1].width * scale;
                    list.Add(new Vector3(location.x + x, location.y + offsetY));
                }

                list.Add(new Vector3(location.x + x, location.y + offsetY));
            }

            list.Add(new Vector3(location.x + 1f, location.y + offsetY));
            return list;
        }
    }
}
