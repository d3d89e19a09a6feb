/*
 * Builds a mesh from a grid of corner points in which every quad owns its four vertices, so each
 * quad can take its own texture rect. BuildVertices writes positions row by row with interior
 * corners doubled, and BuildUvs fills the same row-major layout in 2 by 2 blocks, one block per
 * quad.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public static class GridMeshBuilder {
        /// <summary>
        /// Needs at least two rows and two columns of corners, and takes the column count from row
        /// 0. Each interior corner becomes two vertices, so 3 by 3 corners give 4 by 4 vertices,
        /// which is a 2 by 2 block of quads.
        /// </summary>
        public static Mesh AB(Dimensions a, Dimensions b, PivotPoint g, QH[][] k) {
            int columns = k[0].Length;
            int rows = k.Length;
            int vertexColumns = columns * 2 - 2;
            int vertexRows = rows * 2 - 2;
            Mesh mesh = new Mesh();
            // Vertices are assigned before triangles so that the triangle indices refer to
            // vertices the mesh already holds.
            mesh.vertices = BuildVertices(columns, rows, vertexColumns, vertexRows, a, k, g);
            mesh.triangles = Triangles.WindCounterClockwise(vertexColumns, vertexRows);
            mesh.uv = BuildUvs(vertexColumns, vertexRows, b, k);
            mesh.RecalculateNormals();
            return mesh;
        }

        private static Vector2[] BuildUvs(int columns, int rows, Dimensions textureSize, QH[][] corners) {
            Vector2[] vectorArray = new Vector2[columns * rows];
            for(int i = 0; i < rows; i += 2)
                for(int j = 0; j < columns; j += 2) {
                    // Each 2 by 2 vertex block takes its UVs from the FB rect of the block's first
                    // corner, so the FB of corners in the last row or column is never read.
                    QH corner = corners[i / 2][j / 2];
                    int index = i * columns + j;
                    NodeUvQuad plane = new NodeUvQuad(textureSize, corner.FB);
                    vectorArray[index] = plane.Uv1;
                    vectorArray[index + 1] = plane.Uv2;
                    vectorArray[index + columns] = plane.Uv3;
                    vectorArray[index + columns + 1] = plane.Uv4;
                }

            return vectorArray;
        }

        private static Vector3[] BuildVertices(int columns, int rows, int vertexColumns, int vertexRows, Dimensions size, QH[][] corners, PivotPoint origin) {
            float width = 1f / size.Width;
            float height = 1f / size.Height;
            Vector3[] vectorArray = new Vector3[vertexColumns * vertexRows];
            Vector2 location = PivotOffsets.Build(origin);
            int j = 0;

            for(int i = 0; i < rows; i++) {
                int rowEnd;

                for(int v = 0; v < columns; v++) {
                    QH data = corners[i][v];
                    float x1 = data.DB * width;
                    float y = data.EB * height;
                    Vector3 vertex = new Vector3(location.x + x1, location.y + y);

                    if(v == 0 || v == columns - 1)
                        vectorArray[j++] = vertex;
                    else {
                        vectorArray[j++] = vertex;
                        vectorArray[j++] = vertex;
                    }
                }

                // Interior corner rows are copied right after they are written, so one copy is the
                // top edge of a quad row and the other is the bottom edge of the next.
                if(i > 0 && i < rows - 1) {
                    int rowStart = j - vertexColumns;
                    rowEnd = j;

                    for(int source = rowStart; source < rowEnd; source++)
                        vectorArray[j++] = vectorArray[source];
                }
            }

            return vectorArray;
        }
    }
}
