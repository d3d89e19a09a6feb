/*
 * Draws a two-digit number as one eight-vertex mesh textured from the overlay scorer atlas.
 * Setting Number asks the subclass for the two digits and looks up each digit's atlas rectangle.
 * It then rebuilds the vertices, triangles and UVs, and lets the subclass hide a zero for values
 * below 10. Finally it scales the object so the one-unit-wide mesh takes the digits' combined
 * pixel width and height. The constructor must run first, because it creates the mesh and material
 * that every rebuild writes to.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    using Unity.Extensions;
    using Unity.Widgets;
    using UnityEngine;


    public abstract class ScoreDigits : Instance
    {
        // FIELDS

        protected readonly int margin;
        /// <summary>
        /// Left x of the mesh. The four column x-values are derived from it in CreateVertices.
        /// </summary>
        private readonly float Xvertex0;
        protected int number;
        protected Mesh mesh;
        private Material material;
        private Point offset1;
        private Point offset2;
        private Size size1;
        private Size size2;


        // METHODS

        protected abstract void HideInsignificantZero();
        /// <summary>
        /// Subclasses split number into two digits. digit1 fills the lower-x quad and digit2 the
        /// higher-x quad.
        /// </summary>
        protected abstract void GetDigits(out int digit2, out int digit1);


        // constructors

        protected ScoreDigits(Layer layer, IInstance parent, float Xvertex0, string name = "Graphic?", Point? position = null, float zOrder = 0f, float alpha = 1f)
        {
            this.Xvertex0 = Xvertex0;
            GameObject = new GameObject(name);

            var _position = position ?? Point.zero;
            Layer = layer;
            Position = new Vector3(_position.x, _position.y, zOrder);
            ConfigureGameObject(parent);
            // The mesh is built flat in the XZ plane (y is always 0), and this rotation turns it
            // 90 degrees about X.
            Rotation = new Vector3(90, 0, 0).ToQuaternion();
            margin = 10;   // margin between the digits

            this.SetAlpha(alpha, visitChildren:false);
        }


        // PROPERTIES

        public int Number {
            get {
                return number;
            }
            set {
                number = value;
                int digit2, digit1;
                GetDigits(out digit2, out digit1);

                // Offsets and sizes are kept in fields because CreateUvs and CreateVertices read
                // them after this call.
                GetDigitData(digit1, out offset1, out size1);
                GetDigitData(digit2, out offset2, out size2);

                CreateVertices();
                CreateTriangles();
                CreateUvs();

                if (Number < 10) {
                    HideInsignificantZero();
                }

                mesh.RecalculateNormals();  // need to recalculate the normals so that lighting works correctly
                // Example: digits with widths 36 and 56 plus the margin give x scale 102. The z
                // scale is digit1's height of 84. The y scale is 0, matching the flat mesh.
                LocalScale = new Vector3(size1.Width + size2.Width + margin, 0, size1.Height);
            }
        }


        void ConfigureGameObject(IInstance parent)
        {
            GameObject.transform.parent = parent.GameObject.transform;
            GameObject.AddComponent<MeshRenderer>();
            var renderer = GameObject.AddComponent<MeshFilter>();
            mesh = renderer.mesh;
            material = Materials.OverlayScorerAtlas;
            GameObject.GetComponent<Renderer>().material = material;
        }

        void CreateTriangles()
        {
            // Two triangles per quad: vertices 0,1,4,5 hold digit1, vertices 1,2,5,6 hold the
            // margin gap, and vertices 2,3,6,7 hold digit2.
            mesh.triangles = new[] {
                0, 4, 1,
                4, 5, 1,
                2, 5, 1,
                2, 6, 5,
                2, 6, 3,
                6, 7, 3
            };
        }

        void CreateUvs()
        {
            int atlasWidth = material.mainTexture.width;
            int atlasHeight = material.mainTexture.height;

            // u and v are the size of one atlas pixel in UV space, so pixel offsets and sizes
            // convert to UVs by multiplication.
            float u = 1f / atlasWidth;
            float v = 1f / atlasHeight;

            // digit 1, left hand side bound
            float left1 = u * offset1.x;

            // digit 1, right hand side bound
            float right1 = u * (offset1.x + size1.Width);

            // digit 2, left hand side bound
            float left2 = u * offset2.x;

            // digit 2, right hand side bound
            float right2 = u * (offset2.x + size2.Width);

            // Top and Bottom bounds
            float top1 = v * (atlasHeight - offset1.y - size1.Height);
            // Offsets count y from the top of the atlas while UV v counts from the bottom, so each
            // y bound is subtracted from atlasHeight.
            float bottom1 = v * (atlasHeight - offset2.y - size2.Height);
            float top2 = v * (atlasHeight - offset1.y);
            float bottom2 = v * (atlasHeight - offset2.y);

            mesh.uv = new[] {
                new Vector2(left1, top1),    // u0, v0
                new Vector2(right1, top1),   // u1, v0
                new Vector2(left2, bottom1), // u0, v1
                new Vector2(right2, bottom1),// u1, v1
                new Vector2(left1, top2),    // u0, v2
                new Vector2(right1, top2),   // u1, v2
                new Vector2(left2, bottom2), // u0, v3
                new Vector2(right2, bottom2),// u1, v3
            };
        }

        void CreateVertices()
        {
            // Example: widths 36 and 56 with margin 10 give total 102. Xvertex1 is X0 + 0.353,
            // Xvertex2 is X0 + 0.451 and Xvertex3 is X0 + 1.0, so the mesh is always one unit wide
            // before scaling.
            float total = size1.Width + size2.Width + margin;
            float u = 1f / total;

            float Xvertex0 = this.Xvertex0;                    // x, f(n) = (1/w).x
            float Xvertex1 = Xvertex0 + (u * size1.Width);     // x, f(n) = (1/w).(x + digit1 width)
            float Xvertex2 = Xvertex1 + (u * margin);          // x, f(n) = (1/w).(x + digit1 width + margin)
            float Xvertex3 = Xvertex2 + (u * size2.Width);     // x, f(n) = (1/w).(x + digit1 width + margin + digit2 width)

            // z runs from -1 to 0, so the mesh is one unit deep and the Number setter's z scale
            // alone sets the height.
            int Zvertex0 = -1;
            int Zvertex1 = Zvertex0 + 1;
            mesh.vertices = new[] {
                new Vector3(Xvertex0, 0, Zvertex0),
                new Vector3(Xvertex1, 0, Zvertex0),
                new Vector3(Xvertex2, 0, Zvertex0),
                new Vector3(Xvertex3, 0, Zvertex0),
                new Vector3(Xvertex0, 0, Zvertex1),
                new Vector3(Xvertex1, 0, Zvertex1),
                new Vector3(Xvertex2, 0, Zvertex1),
                new Vector3(Xvertex3, 0, Zvertex1)
            };
        }


        /// <summary>
        /// Returns a digit's pixel rectangle in the scorer atlas. Digits 1–7 share one row, 8 and 9
        /// share another, and all are 84 pixels high.
        /// </summary>
        void GetDigitData(int digit, out Point offset, out Size size)
        {
            const int digitHeight = 84;
            const int row = 251;
            const int row2 = 339;

            switch (digit)
            {
                case 1:
                    offset = new SPoint (105f, row);
                    size = new SSize (36, digitHeight);
                    break;
                case 2:
                    offset = new SPoint (147f, row);
                    size = new SSize (56, digitHeight);
                    break;
                case 3:
                    offset = new SPoint (208f, row);
                    size = new SSize (52, digitHeight);
                    break;
                case 4:
                    offset = new SPoint (264f, row);
                    size = new SSize (59, digitHeight);
                    break;
                case 5:
                    offset = new SPoint (331f, row);
                    size = new SSize (50, digitHeight);
                    break;
                case 6:
                    offset = new SPoint (388f, row);
                    size = new SSize (54, digitHeight);
                    break;
                case 7:
                    offset = new SPoint (447f, row);
                    size = new SSize (56, digitHeight);
                    break;
                case 8:
                    offset = new SPoint (6f, row2);
                    size = new SSize (54, digitHeight);
                    break;
                case 9:
                    offset = new SPoint (67f, row2);
                    size = new SSize (54, digitHeight);
                    break;
                // Used for 0 and for any value outside 1–9.
                default:
                    offset = new SPoint (43f, row);
                    size = new SSize (56, digitHeight);
                    break;
            }
        }
    }
}
