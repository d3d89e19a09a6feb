/*
 * Shows a line of GUIText as a scene node, measures its rendered rect through the attached MH, and
 * truncates the text with an ellipsis when a maximum width is given. The constructor sets up the
 * GUIText before it assigns PR, because PR measures the text as it renders. UR and VR pick the
 * shader, and the first subscription to PQ creates the input handler that raises it.
 */
using UnityEngine;
using System;

using Rect = UnityEngine.Rect;
using Action = System.Action;
using Color = UnityEngine.Color;
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class TextLabelNode : SceneNode, IOverlayNode {

        [PublicAPI]
        public event Action PQ {
            // Only the first subscriber creates a PB and hooks OnInput; later subscribers just
            // join clicked.
            add {
                if(this.inputHandler == null) {
                    this.inputHandler = PB.NK(this);
                    this.inputHandler.AI += this.OnInput;
                }

                this.clicked += value;
            } remove {
                // A length of 1 means only the initial empty delegate is left: with two
                // subscribers the list has 3 entries, so the handler is destroyed after the second
                // removal.
                this.clicked -= value;

                // The handler is destroyed once the last subscriber is removed; the field is
                // cleared so a later add creates a new handler.
                if(this.inputHandler != null && this.clicked.GetInvocationList().Length <= 1) {
                    UnityEngine.Object.Destroy(this.inputHandler);
                    this.inputHandler = null;
                }
            }
        }

        /// <summary>
        /// Static, so it is measured once, with the font of the first TextLabelNode constructed,
        /// and every later label reuses that width.
        /// </summary>
        private static float? ellipsisWidth;
        private readonly GUIText label;
        /// <summary>
        /// Null means no limit, and PR then never truncates.
        /// </summary>
        private readonly float? maxWidth;
        private readonly MH positioner;
        private Action clicked = delegate {};
        private Color? shadowColor;
        private float? shadowSize;
        private PB inputHandler;
        private string text;
        private Rect bounds;
        private Dimensions size;

        public TextLabelNode(string a, Point2D b, string g, Font k, ISceneNode l = null, NodeLayer m = null,  float n = 1f, TextAnchor o = TextAnchor.UpperLeft, TextAlignment p = TextAlignment.Left, Color? q = null, float? r = null, Color? s = null, float? t = null) {
            maxWidth = r;
            GameObject = new GameObject();
            Name = a;
            Layer = m ?? NodeLayers.OrthoGui;
            Parent = l;
            LocalPosition = Point2D.LB(b);
            positioner = GameObject.AddComponent<MH>();

            label = GameObject.AddComponent<GUIText>();
            label.alignment = p;
            label.anchor = o;
            label.font = k;
            label.lineSpacing = n;

            // Runs before PR is set, so the text it puts back is the GUIText's initial text.
            if(!ellipsisWidth.HasValue)
                ellipsisWidth = MeasureEllipsis();

            PR = g;

            if(q.HasValue)
                NR = q.Value;

            // UR and VR each rebuild the shader, and the drop shadow appears only once both have
            // values.
            if(s.HasValue)
                UR = s;

            if(t.HasValue)
                VR = t;
        }

        /// <summary>
        /// Same as the constructor, but the text and font come ahead of the optional position,
        /// which defaults to (0, 0).
        /// </summary>
        public static TextLabelNode LR(string a, string b, Font g, Point2D? k = null, ISceneNode l = null, NodeLayer m = null, float n = 1f, TextAnchor o = TextAnchor.UpperLeft, TextAlignment p = TextAlignment.Left, Color? q = null, float? r = null, Color? s = null, float? t = null) {
            return new TextLabelNode(a, k ?? new Point2D(0f, 0f), b, g, l, m, n, o, p, q, r, s, t);
        }

        [PublicAPI]
        public Color NR {
            get { return this.label.material.color;}
            set { this.label.material.color = value;}
        }

        public Color? UR {
            set {
                this.shadowColor = value;
                this.UpdateShader();
            }
        }

        public Rect WR {
            get { return this.bounds;}
            private set { this.bounds = value;}
        }

        public float? VR {
            set {
                this.shadowSize = value;
                this.UpdateShader();
            }
        }

        public Dimensions Size {
            get { return this.size;}
            private set { this.size = value;}
        }

        /// <summary>
        /// The getter returns the full assigned string, even when the label shows a truncated one.
        /// </summary>
        [PublicAPI]
        public string PR {
            get { return this.text;}

            set {
                this.label.text = this.text = value;
                this.WR = this.positioner.PL();

                // Worked case: with maxWidth 100, an ellipsis width of 12 and text measuring 110,
                // cuts continue while width + 12 > 100, so a trimmed width of 88 stops the loop;
                // at least one character is always cut.
                if(this.maxWidth.HasValue && this.WR.width > this.maxWidth && this.maxWidth != null) {
                    string temp = value;

                    // Removes one character per pass and remeasures until text plus ellipsis fits.
                    // Stops once the text runs out of characters.
                    do {
                        this.label.text = temp = temp.Substring(0, temp.Length - 1);
                        this.WR = this.positioner.PL();
                    } while(temp.Length > 0 && this.WR.width + ellipsisWidth > this.maxWidth && ellipsisWidth != null);

                    // If every character was cut, the label shows only the ellipsis.
                    this.label.text += "...";
                    // WR is widened by adding the ellipsis width to the trimmed text's width
                    // instead of measuring again.
                    this.WR = new Rect(this.WR.xMin, this.WR.yMin, this.WR.width + (ellipsisWidth ?? 0f), this.WR.height);
                }
                
                // Size always follows the final WR, whether or not the text was truncated.
                this.Size = Dimensions.EB(this.WR);
            }
        }

        public float ZOrder {
            get { return this.Z;}
            set { this.Z = value;}
        }

        private void UpdateShader() {
            Material material = this.label.material;

            // If either value is missing, the Control shader is used and any shadow set earlier is
            // dropped.
            if(this.shadowColor == null || this.shadowSize == null)
                material.shader = RuntimeShaders.ShaderW.TextShader.Control;
            else {
                material.shader = RuntimeShaders.ShaderW.TextShader.DropShadow;
                material.SetColor("_ShadowColor", this.shadowColor.Value);
                material.SetFloat("_ShadowSize", this.shadowSize.Value);
            }
        }

        private float MeasureEllipsis() {
            string original = this.label.text;
            this.label.text = "...";
            float min = this.positioner.PL().width;
            this.label.text = original;
            return min;
        }

        /// <summary>
        /// The click position is ignored, and every subscriber is called with no arguments.
        /// </summary>
        private void OnInput(Vector3 position) {
            this.clicked();
        }
    }
}
