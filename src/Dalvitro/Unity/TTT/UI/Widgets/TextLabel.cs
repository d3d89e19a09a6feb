/*
 * Lays out a string as a mesh of glyph quads from a distance-map font and drives the material that
 * renders it. Each setter stores its value and calls Render, which does nothing while the label is
 * suspended; Create suspends the label, applies every property, then calls ResumeAndRender so
 * layout runs once. Render builds a ScaledFont and either sizes an empty label or calls DoRender.
 * DoRender runs FirstPass (caret advance, wrap, mask, ellipsis), then optional scale-to-fit and
 * line alignment, and copies the model into the mesh. It then skews, shifts to the anchor, sets
 * bounds and caret extents, appends a background quad and picks a shader. Update keeps the
 * shader's distance range in step with the transform's x scale.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using Bounds = UnityEngine.Bounds;
using Color = UnityEngine.Color;
using Mesh = UnityEngine.Mesh;
using MeshFilter = UnityEngine.MeshFilter;
using MeshRenderer = UnityEngine.MeshRenderer;
using Object = UnityEngine.Object;
using Quaternion = UnityEngine.Quaternion;
using Rect = UnityEngine.Rect;
using TextAnchor = Dalvitro.Unity.TTT.Runtime.TextAnchor;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;
using Material = UnityEngine.Material;

namespace Dalvitro.Unity.TTT.UI.Widgets
{
    /// <summary>
    /// A label that uses a distance-mapped font to smoothly scale with its container.
    /// </summary>
    public class TextLabel : MonoBehaviour
    {
        /// <summary>
        /// The actual font size used when rendering text within a scaling constraint. Will be less than or equal to <see
        /// cref="FontSize"/>.
        /// </summary>
        [Browsable]
        public float ActualSize
        {
            // Render sets this to FontSize, and ScaleToFit lowers it when a wrap-variant overflow
            // mode shrinks the first line.
            get { return this.actualSize; }
        }

        /// <summary>
        /// The horizontal text alignment.
        /// </summary>
        [Browsable]
        public Alignment Alignment
        {
            get { return this.alignment; }

            set
            {
                if (this.alignment == value)
                {
                    return;
                }

                this.alignment = value;
                this.Render();
            }
        }

        /// <summary>
        /// The background color. If the color channels are all close to 0 then this is treated as completely transparent.
        /// Text that intersects the background will be culled. Default is transparent.
        /// </summary>
        [Browsable]
        public Color BackgroundColor
        {
            get { return this.backgroundColor; }

            set
            {
                if (this.backgroundColor == value)
                {
                    return;
                }

                // A color whose four channels all compare FloatEqual to zero is stored as exactly
                // Color.clear, the value DoRender and the Color setter test to decide whether a
                // background quad exists.
                if (value.r.FloatEqual(0) && value.g.FloatEqual(0) && value.b.FloatEqual(0) && value.a.FloatEqual(0))
                {
                    value = Color.clear;
                }

                this.backgroundColor = value;
                this.Render();
            }
        }

        /// <summary>
        /// The upper-right coordinate of the caret.
        /// </summary>
        [Browsable]
        public Vector3 CaretMax { get; private set; }

        /// <summary>
        /// The lower-left coordinate of the caret.
        /// </summary>
        [Browsable]
        public Vector3 CaretMin { get; private set; }

        /// <summary>
        /// The fill color.
        /// </summary>
        [Browsable]
        public Color Color
        {
            get { return this.color; }

            set
            {
                if (this.color == value)
                {
                    return;
                }

                if (this.mesh == null || this.mesh.colors == null)
                {
                    return;
                }

                this.color = value;

                // Recolors the existing vertex colors in place instead of calling Render, so
                // changing the fill color does not redo layout.
                var colors = this.mesh.colors;

                // When a background is present, CreateBackground appended its quad last, so the
                // final four colors belong to it and are left alone; e.g. 3 glyph quads plus a
                // background give 16 colors, and only the first 12 are rewritten.
                var n = this.backgroundColor == Color.clear
                    ? colors.Length
                    : colors.Length - 4;

                for (var index = 0; index < n; index++)
                {
                    colors[index] = this.color;
                }

                this.mesh.colors = colors;
            }
        }

        /// <summary>
        /// An optional fill texture that is mapped across the entire label, including the optional stroke.
        /// </summary>
        [Browsable]
        public Texture2D FillTexture
        {
            get { return this.fillTexture; }

            set
            {
                if (this.fillTexture == value)
                {
                    return;
                }

                this.fillTexture = value;
                this.Render();
            }
        }

        /// <summary>
        /// The font used for rendering.
        /// </summary>
        [Browsable]
        public FontAsset Font
        {
            get { return this.font; }

            set
            {
                this.font = value;
                // The font's texture goes onto the label's material before rendering, so the mesh
                // built by Render samples that font's texture.
                this.material.mainTexture = value.Texture;
                this.Render();
            }
        }

        /// <summary>
        /// The ideal font size. If sizes are limited via <see cref="Width"/>, <see cref="Leading"/> or <see
        /// cref="MinSize"/>, they will push this size lower to fit.
        /// </summary>
        [Browsable]
        public float FontSize
        {
            get { return this.fontSize; }

            set
            {
                // Negative sizes are clamped to 0 before the change check, so setting -5 when the
                // size is already 0 does nothing.
                if (value < 0)
                {
                    value = 0;
                }

                if (this.fontSize.FloatEqual(value))
                {
                    return;
                }

                this.fontSize = value;

                this.Render();
            }
        }

        /// <summary>
        /// The line spacing multiplier for lines within the same paragraph.
        /// </summary>
        [Browsable]
        public float Leading
        {
            get { return this.leading; }

            set
            {
                if (value < 0)
                {
                    value = 0;
                }

                if (this.leading.FloatEqual(value))
                {
                    return;
                }

                this.leading = value;
                this.Render();
            }
        }

        /// <summary>
        /// The smallest size the text is allowed to be scaled to. Default is 0.
        /// </summary>
        [Browsable]
        public float MinSize
        {
            get { return this.minSize; }

            set
            {
                if (value < 0)
                {
                    value = 0;
                }

                if (this.minSize.FloatEqual(value))
                {
                    return;
                }

                this.minSize = value;
                this.Render();
            }
        }

        /// <summary>
        /// The horizontal overflow behavior (when <see cref="Width"/> is set).
        /// </summary>
        [Browsable]
        public OverflowX OverflowX
        {
            get { return this.overflowX; }

            set
            {
                if (this.overflowX == value)
                {
                    return;
                }

                this.overflowX = value;
                this.Render();
            }
        }

        /// <summary>
        /// Space to add around the text (all directions) in world units. Default is 0.
        /// </summary>
        [Browsable]
        public float Padding
        {
            get { return this.padding; }

            set
            {
                if (this.padding.FloatEqual(value))
                {
                    return;
                }

                this.padding = value;
                this.Render();
            }
        }

        /// <summary>
        /// The factor (multiplici) by which empty lines are added between paragraphs. Default is 1.
        /// </summary>
        [Browsable]
        public float ParagraphSpacing
        {
            get { return this.paragraphSpacing; }

            set
            {
                if (this.paragraphSpacing.FloatEqual(value))
                {
                    return;
                }

                this.paragraphSpacing = value;
                this.Render();
            }
        }

        /// <summary>
        /// The bounds of the rendered lines.
        /// </summary>
        [Browsable]
        public Bounds RenderBounds
        {
            get { return this.renderedBounds; }
        }

        /// <summary>
        /// An option to override our shaders completely, instead of using our builtin ones.
        /// </summary>
        [Browsable]
        public Shader ShaderOverride
        {
            get { return this.shaderOverride; }

            set
            {
                this.shaderOverride = value;
                this.Render();
            }
        }

        /// <summary>
        /// Italicizes the text.
        /// </summary>
        [Browsable]
        public float Skew
        {
            get { return this.skew; }

            set
            {
                if (this.skew.FloatEqual(value))
                {
                    return;
                }

                this.skew = value;
                this.Render();
            }
        }

        /// <summary>
        /// The size of the mesh representing this Text, including the padding.
        /// </summary>
        [Browsable]
        public Vector2 Size { get; private set; }

        /// <summary>
        /// The border color.
        /// </summary>
        [Browsable]
        public Color StrokeColor
        {
            get { return this.strokeColor; }

            set
            {
                if (this.strokeColor == value)
                {
                    return;
                }

                this.strokeColor = value;
                this.Render();
            }
        }

        /// <summary>
        /// The border size in world units.
        /// </summary>
        [Browsable]
        public float StrokeSize
        {
            get { return this.strokeSize; }

            set
            {
                // Math.Max clamps negative stroke sizes to 0, and SetShader treats 0 as no stroke
                // at all.
                value = Math.Max(value, 0);

                if (this.strokeSize.FloatEqual(value))
                {
                    return;
                }

                this.strokeSize = value;
                this.Render();
            }
        }

        /// <summary>
        /// The text to render.
        /// </summary>
        [Browsable]
        public string Text
        {
            get { return this.text; }

            set
            {
                if (value == null)
                {
                    this.text = string.Empty;
                }

                if (this.text.IsEmpty())
                {
                    this.text = string.Empty;
                }

                if (this.text.Equals(value))
                {
                    return;
                }

                this.text = value;
                this.Render();
            }
        }

        /// <summary>
        /// The alignment by which to anchor the coordinate of the rendered text by.
        /// </summary>
        [Browsable]
        public TextAnchor TextAnchor
        {
            get { return this.textAnchor; }

            set
            {
                if (this.textAnchor == value)
                {
                    return;
                }

                this.textAnchor = value;
                this.Render();
            }
        }

        /// <summary>
        /// Letter-space factor (multiplicand). Default is 1.
        /// </summary>
        [Browsable]
        public float Tracking
        {
            get { return this.tracking; }

            set
            {
                if (value < 0)
                {
                    value = 0;
                }

                if (this.tracking.FloatEqual(value))
                {
                    return;
                }

                this.tracking = value;
                this.Render();
            }
        }

        /// <summary>
        /// The target width. If null, the size will be determined by the font bounds.
        /// </summary>
        [Browsable]
        public float? Width
        {
            get { return this.outerWidth; }

            set
            {
                // Negative widths become 0; the lifted comparison is false for null, so null
                // passes through unchanged.
                if (value < 0)
                {
                    value = 0;
                }

                // Going from null to null changes no layout; only the serialized width mirror is
                // reset to 0.
                if (!value.HasValue && !this.outerWidth.HasValue)
                {
                    this.width = 0;
                    return;
                }

                // A width equal within FloatEqual keeps the stored value and only refreshes the
                // mirror, without rendering.
                if (this.outerWidth.HasValue && value.HasValue && this.outerWidth.Value.FloatEqual(value.Value))
                {
                    this.width = this.outerWidth.Value;
                    return;
                }

                // Render reads outerWidth; width is a serialized copy that holds 0 when no width
                // is set.
                this.outerWidth = value;
                this.width = this.outerWidth ?? 0;
                this.Render();
            }
        }

        /// <summary>
        /// Creates a new instance of this widget.
        /// </summary>
        [GameObjectFactory]
        public static TextLabel Create(
            string name,
            string text,
            TextStyle style = null,
            FontAsset font = null,
            float? fontSize = null,
            Vector2? position = null,
            float? rotation = null,
            float? zindex = null,
            float? alpha = null,
            Color? color = null,
            Color? backgroundColor = null,
            float? width = null,
            Texture2D fillTexture = null,
            TextAnchor? textAnchor = null,
            Alignment? alignment = null,
            OverflowX? overflowX = null,
            float? padding = null,
            float? minSize = null,
            float? skew = null,
            float? strokeSize = null,
            Color? strokeColor = null,
            float? tracking = null,
            float? leading = null,
            float? paragraphSpacing = null,
            Shader shaderOverride = null,
            Layer layer = null)
        {
            // Every style lookup below falls back on this empty style, so each property resolves
            // as argument first, then style value, then the literal default.
            if (style == null)
            {
                style = new TextStyle();
            }

            // *** Create GameObject ***

            var gameObject = new GameObject(name);
            var label = gameObject.AddComponent<TextLabel>();

            label.renderer = gameObject.AddComponent<MeshRenderer>();
            // The renderer, a new Material for this label and the filter's mesh are wired up
            // before any setter runs, because Render and the material property read them.
            label.renderer.material = new Material(AssetDatabase.Shaders.Text.DistanceMap);
            label.mesh = gameObject.AddComponent<MeshFilter>().mesh;

            // *** Apply initial properties ***

            label.transform.position = ((Vector3)(position ?? style.Position ?? Vector2.zero)).WithZ(zindex ?? 0);
            // The rotation in degrees is added to a base Euler of (0, 180, 180) and converted with
            // ToQuaternion.
            label.transform.rotation = new Vector3(0, 180, 180 + (rotation ?? style.Rotation ?? 0)).ToQuaternion();

            // Suspending turns each setter's Render call into an immediate return, so the
            // assignments below lead to a single layout at ResumeAndRender instead of one per
            // property.
            label.Suspend();

            label.Alignment = alignment ?? style.Alignment ?? Alignment.Left;
            label.BackgroundColor = backgroundColor ?? Color.clear;
            label.Color = color ?? style.FontColor ?? Color.white;
            label.FillTexture = fillTexture ?? style.FillTexture;
            // Render reads font.Descriptor, so a label needs a font from either the argument or
            // the style.
            label.Font = font ?? style.Font;
            label.FontSize = fontSize ?? style.FontSize ?? 20;
            label.Leading = leading ?? style.Leading ?? 1;
            label.MinSize = minSize ?? style.MinFontSize ?? 0;
            label.OverflowX = overflowX ?? style.OverflowX ?? OverflowX.Extend;
            label.Padding = padding ?? style.Padding ?? 0;
            label.ParagraphSpacing = paragraphSpacing ?? style.ParagraphSpacing ?? 1;
            label.ShaderOverride = shaderOverride ?? style.Shader;
            label.Skew = skew ?? style.FontSkew ?? 0;
            label.StrokeColor = strokeColor ?? style.StrokeColor ?? Color.black;
            label.StrokeSize = strokeSize ?? style.StrokeSize ?? 0;
            label.Text = text;
            label.TextAnchor = textAnchor ?? style.TextAnchor ?? TextAnchor.UpperLeft;
            label.Tracking = tracking ?? style.LetterSpacing ?? 1;
            // A null width from both the argument and the style leaves the label unconstrained,
            // and Render then uses float.MaxValue as the line width.
            label.Width = width ?? style.MaxWidth;

            // Opacity is carried only in the alpha of the material's _Color tint; the vertex
            // colors keep the fill color.
            label.material.SetColor("_Color", new Color(1, 1, 1, alpha ?? style.Opacity ?? 1));
            // Update compares the transform's x scale against this value, so starting at 1 means
            // an unscaled label does not recompute the shader range on its first frame.
            label.lastScale = 1;

            gameObject.layer = Layer.ToInteger(layer ?? LayerMasks.ScreenSpace);

            // Clears the suspension and performs the single layout with every property in place.
            label.ResumeAndRender();
            return label;
        }

        /// <summary>
        /// Copies the laid-out entries of the model into the mesh: the navigator is rewound, each
        /// entry is fed to a GlyphCounter, and the counter writes the mesh data. An empty model
        /// returns without touching the mesh, which Render has already cleared.
        /// </summary>
        static void ApplyMeshData(TextModel model, Mesh mesh)
        {
            // *** Transfer model data to the mesh. First count the number of verts that will be transferred. ***

            var itNav = model.Navigator;

            itNav.ResetState();

            if (itNav.AtEnd)
            {
                return;
            }

            var glyphCount = new GlyphCounter(model.Alphabet);

            while (!itNav.AtEnd)
            {
                var entry = itNav.CurrentEntry;
                glyphCount.ReadOrMove(entry);
                itNav.MoveNextEntry();
            }

            glyphCount.ApplyToMesh(mesh);
        }

        /// <summary>
        /// Shift all verts of model-relative-space mesh.
        /// </summary>
        static void ApplyOffsetToVerts(Mesh mesh, Vector3 offset, float padding, float vertOffset)
        {
            // Padding shifts only x and vertOffset only y, on top of the anchor offset; e.g.
            // offset (-50, 12), padding 5 and vertOffset 3 move every vertex by (-45, 15).
            offset.x += padding;
            offset.y += vertOffset;

            // Mesh.vertices hands back a copy of the array, so the shifted array must be assigned
            // back for the change to take effect.
            var vertices = mesh.vertices;

            for (var index = 0; index < vertices.Length; index++)
            {
                vertices[index] += offset;
            }

            mesh.vertices = vertices;
        }

        /// <summary>
        /// Simulates italics by adding skew to the x of the first two vertices in every group of
        /// four, treating the vertex array as consecutive glyph quads. The shift is a fixed world
        /// amount, not scaled by glyph height.
        /// </summary>
        static void ApplySkew(Mesh mesh, float skew)
        {
            var verts = mesh.vertices;

            if (verts.Length < 1)
            {
                return;
            }

            for (var i = 0; i < verts.Length; i += 4)
            {
                verts[i].x += skew;

                verts[i + 1].x += skew;
            }

            mesh.vertices = verts;
        }

        /// <summary>
        /// Creates a solid block of color for rendering behind character meshes.
        /// </summary>
        static void CreateBackground(Vector3 min, Vector3 max, Mesh mesh, Color color)
        {
            // The quad spans the rectangle between min and max and sits 0.1 further along z than
            // the min corner.
            var x = min.x;
            var y = min.y;
            var zIndex = min.z + 0.1f;
            var width = max.x - x;
            var height = max.y - y;

            // New vertices are numbered after the existing ones, so the two triangles index the
            // appended quad in the order top-left, top-right, bottom-right, bottom-left.
            var index = mesh.vertices.Length;

            var vertices = new[]
                {
                    new Vector3(x, y + height, zIndex), new Vector3(x + width, y + height, zIndex),
                    new Vector3(x + width, y, zIndex), new Vector3(x, y, zIndex)
                };

            var triangles = new[] { index, index + 1, index + 2, index, index + 2, index + 3 };

            // One color per appended vertex keeps the colors array the same length as the
            // vertices, and leaves the background colors as the last four, which the Color setter
            // skips.
            var colors = mesh.colors.Concat(color, color, color, color);

            mesh.vertices = mesh.vertices.Concat(vertices);
            mesh.triangles = mesh.triangles.Concat(triangles);
            mesh.colors = colors;

            // uv2 marks the vertex kind: every glyph vertex gets (1, 1) and the four background
            // vertices at the end get (0, 0); e.g. 12 glyph vertices plus the quad put indices 0
            // to 11 at (1, 1) and 12 to 15 at (0, 0).
            var uv2S = new Vector2[mesh.vertices.Length];

            int myIndex;
            for (myIndex = 0; myIndex < uv2S.Length - 4; myIndex++)
            {
                uv2S[myIndex] = new Vector2(1, 1);
            }

            for (; myIndex < uv2S.Length; myIndex++)
            {
                uv2S[myIndex] = new Vector2(0, 0);
            }

            mesh.uv2 = uv2S;
        }

        /// <summary>
        /// Performs the first-stage verts layout.
        /// </summary>
        static void FirstPass(
            TextModel.IteratorNavigator nav,
            Vector3 caret,
            float width,
            float lineHeight,
            OverflowX overflowX,
            Alignment alignment,
            Glyph ellipsis,
            float glyphPadding)
        {
            // Rewinds the navigator's layout and returns at once for empty text.
            nav.ResetLayout();
            if (nav.AtEnd)
            {
                return;
            }

            // Starts the caret left of the origin by the glyph padding plus the first cell's Rsb.
            caret.x -= glyphPadding + nav.CurrentCharCell.Rsb;


            while (!nav.AtEnd)
            {
                var z = nav.CurrentCharCell;
                // This is where the current cell would end if placed at the caret, and it is
                // compared against the line width.
                var endTransient = caret.x + z.EndTransient;

                // Ellipsis mode checks every cell through TryAposiopesis, which returns true once
                // it has ended the text with an ellipsis, and that ends the pass.
                if (overflowX == OverflowX.Ellipsis)
                {
                    if (TryAposiopesis(nav, caret, width, ellipsis, glyphPadding))
                    {
                        return;
                    }
                }
                else if (endTransient > width)
                {
                    // Only left-aligned Mask abandons the rest of the text here; centered and
                    // right-aligned Mask lay out fully, and DoRender hides overflowing glyphs
                    // after alignment.
                    if (overflowX == OverflowX.Mask && alignment == Alignment.Left)
                    {
                        nav.Abandon();

                        return;
                    }

                    // Only Wrap breaks lines here. Other modes such as Extend, EllipsisWrap and
                    // MaskWrap keep going on the same line; the two wrap variants are shrunk later
                    // by ScaleToFit.
                    if (overflowX == OverflowX.Wrap)
                    {
                        WordWrap(nav, lineHeight, glyphPadding, ref caret);
                    }
                }

                // The cell positions itself from the caret and its predecessor, and advances the
                // caret through the ref argument.
                z.LayOut(nav.PreviousEntry, ref caret);

                nav.MoveNext();
            }
        }

        /// <summary>
        /// Calculate translation to apply to mesh.
        /// </summary>
        /// <param name="textAnchor">Alignment of text box.</param>
        /// <param name="width">Maximum line width.</param>
        /// <param name="height">Maximum line height.</param>
        /// <param name="baseline">Default baseline for font processing.</param>
        /// <param name="glyphPadding">Padding inherit to font style.</param>
        /// <param name="padding">Padding inherit to shader.</param>
        /// <param name="renderedSize">Width and height was rendered by rendering engine.</param>
        /// <param name="vertExtents">Rectangle with vertex bonds.</param>
        static Vector3 GetPivotOffset(
            TextAnchor textAnchor,
            float width,
            float height,
            float baseline,
            float glyphPadding,
            float padding,
            Vector2 renderedSize,
            Rect vertExtents)
        {
            // Builds the offset in two independent switches: x from the anchor's column and y from
            // its row.
            var offset = Vector3.zero;

            // Horizontal alignment.
            switch (textAnchor)
            {
                case TextAnchor.UpperCenter:
                case TextAnchor.MiddleCenter:
                case TextAnchor.LowerCenter:
                case TextAnchor.BoundsLowerCenter:
                case TextAnchor.BoundsMiddleCenter:
                case TextAnchor.BoundsUpperCenter:
                case TextAnchor.BaselineCenter:
                    // Centered anchors shift left by half the width and right anchors by the whole
                    // width; e.g. a width of 200 gives x -100 or -200.
                    offset.x -= width * 0.5f;
                    break;
                case TextAnchor.UpperRight:
                case TextAnchor.MiddleRight:
                case TextAnchor.LowerRight:
                case TextAnchor.BoundsLowerRight:
                case TextAnchor.BoundsMiddleRight:
                case TextAnchor.BoundsUpperRight:
                case TextAnchor.BaselineRight:
                    offset.x -= width;
                    break;
                case TextAnchor.UpperLeft:
                case TextAnchor.MiddleLeft:
                case TextAnchor.LowerLeft:
                case TextAnchor.BoundsLowerLeft:
                case TextAnchor.BoundsMiddleLeft:
                case TextAnchor.BoundsUpperLeft:
                case TextAnchor.BaselineLeft:
                    break;
                default:
                    // An unlisted anchor only logs a warning and leaves that axis unshifted.
                    Log.Warning("TextAnchor state not handled: " + textAnchor);
                    break;
            }

            // Vertical alignment.
            switch (textAnchor)
            {
                case TextAnchor.UpperLeft:
                case TextAnchor.UpperCenter:
                case TextAnchor.UpperRight:
                    // Upper anchors add the baseline, lower anchors the full text height and
                    // middle anchors half of it; e.g. a height of 60 adds 60 or 30.
                    offset.y += baseline;
                    break;
                case TextAnchor.LowerLeft:
                case TextAnchor.LowerCenter:
                case TextAnchor.LowerRight:
                    offset.y += height;
                    break;
                case TextAnchor.MiddleLeft:
                case TextAnchor.MiddleCenter:
                case TextAnchor.MiddleRight:
                    offset.y += height * 0.5f;
                    break;
                case TextAnchor.BoundsLowerLeft:
                case TextAnchor.BoundsLowerCenter:
                case TextAnchor.BoundsLowerRight:
                    // Bounds anchors work from the actual vertex extents instead of line metrics:
                    // the distance of the lowest vertex from zero, corrected by padding and glyph
                    // padding, minus all or half of the rendered height for the upper and middle
                    // rows.
                    offset.y += vertExtents.y.Abs() + padding - glyphPadding;
                    break;
                case TextAnchor.BoundsMiddleLeft:
                case TextAnchor.BoundsMiddleCenter:
                case TextAnchor.BoundsMiddleRight:
                    offset.y += vertExtents.y.Abs() - (renderedSize.y / 2 - padding * 2) - glyphPadding;
                    break;
                case TextAnchor.BoundsUpperLeft:
                case TextAnchor.BoundsUpperCenter:
                case TextAnchor.BoundsUpperRight:
                    offset.y += vertExtents.y.Abs() - (renderedSize.y - padding * 2) - glyphPadding;
                    break;
                // Baseline anchors leave y unchanged here.
                case TextAnchor.BaselineLeft:
                case TextAnchor.BaselineCenter:
                case TextAnchor.BaselineRight:
                    break;
                default:
                    Log.Warning("TextAnchor state not handled: " + textAnchor);
                    break;
            }

            return offset;
        }

        /// <summary>
        /// Returns the width and height of the vertex extents with the glyph padding removed from
        /// both sides and the label padding added on both; e.g. extents of 120 by 40, glyph padding
        /// 4 and padding 10 give 132 by 52.
        /// </summary>
        static Vector2 GetSize(float glyphPadding, float padding, Rect vertExtents)
        {
            return new Vector2(
                vertExtents.width - glyphPadding * 2 + padding * 2,
                vertExtents.height - glyphPadding * 2 + padding * 2);
        }

        /// <summary>
        /// The normalized uvs for a  fill texture stretched across the majority of this text.
        /// </summary>
        /// <param name="verts">Vertex array.</param>
        /// <param name="rect">Rect with verts bonds.</param>
        static Vector2[] GetUVsForFill(Vector3[] verts, Rect rect)
        {
            // Maps each vertex linearly into the rectangle, so the left and bottom edges get 0 and
            // the right and top edges 1; e.g. with rect x 10 and width 100, a vertex at x 60 gets
            // u 0.5.
            var uvs = new Vector2[verts.Length];

            for (var index = 0; index < verts.Length; index++)
            {
                var vert = verts[index];
                uvs[index] = new Vector2((vert.x - rect.x) / rect.width, (vert.y - rect.y) / rect.height);
            }

            return uvs;
        }

        /// <summary>
        /// Calculate the combined dimensions of every character.
        /// </summary>
        static Rect GetVertExtents(Mesh mesh)
        {
            // An empty mesh yields a zero Rect.
            if (mesh.vertices.Length == 0)
            {
                return new Rect();
            }

            // Seeds min and max with the first vertex, then widens them over every vertex; the
            // result's x and y are the lower-left corner.
            var v = mesh.vertices[0];
            var l = v.x;
            var r = v.x;
            var t = v.y;
            var b = v.y;

            foreach (var vertex in mesh.vertices)
            {
                if (vertex.x < l)
                {
                    l = vertex.x;
                }

                if (vertex.x > r)
                {
                    r = vertex.x;
                }

                if (vertex.y < b)
                {
                    b = vertex.y;
                }

                if (vertex.y > t)
                {
                    t = vertex.y;
                }
            }

            return new Rect(l, b, r - l, t - b);
        }

        /// <summary>
        /// Clears the suspension and lays out with the current property values; pair it with
        /// Suspend to batch several property changes into one Render.
        /// </summary>
        public void ResumeAndRender()
        {
            this.suspended = false;
            this.Render();
        }

        /// <summary>
        /// While suspended, every Render call returns immediately and the mesh keeps its previous
        /// layout.
        /// </summary>
        public void Suspend()
        {
            this.suspended = true;
        }

        /// <summary>
        /// The bounding rectangle of the caret.
        /// </summary>
        void CreateCaretBounds(Vector3 offset, float width, float height, RenderHelper pivotData)
        {
            // The caret box spans the given width from the offset's x. Vertically it runs from
            // height below the offset, raised by TopExtent, up to BottomExtent above it. z comes
            // out 0 because Vector2 values are converted.
            this.CaretMin = new Vector2(offset.x, offset.y - height + pivotData.TopExtent);
            this.CaretMax = new Vector2(offset.x + width, offset.y + pivotData.BottomExtent);
        }

        /// <summary>
        /// Renders the specified phrase using the indicated font characters, and fits the phrase to the specified rect
        /// by scaling and wordwrap.
        /// </summary>
        void DoRender(ScaledFont scaledFont, RenderHelper pivotData)
        {
            // *** Layout and position characters in local space ***

            Vector3 pivot;
            pivot = default(Vector3);

            var lineHeight = scaledFont.LineHeight;

            // The model holds the text as positioned cells and lines, and every pass below edits
            // it in place before it is copied to the mesh.
            var model = new TextModel(this.text, scaledFont, this.color, scaledFont.Padding);

            var nav = model.Navigator;

            // The wrap-variant modes shrink the whole text after the first pass, and the Mask
            // variants hide overflow after alignment.
            var useOverflowY = this.overflowX == OverflowX.EllipsisWrap || this.overflowX == OverflowX.MaskWrap;
            var useOverflowX = this.overflowX == OverflowX.Mask || this.overflowX == OverflowX.MaskWrap;

            // Perform first pass layout.
            FirstPass(nav, pivot, this.innerWidth, lineHeight, this.overflowX, this.alignment, model.Ellipsis, scaledFont.Padding);

            // *** Alignment (second & third pass layout) ***
            if (this.outerWidth.HasValue)
            {
                // Scaling, alignment and hiding apply only when a width was set; without one,
                // innerWidth is float.MaxValue and nothing is moved.
                if (useOverflowY)
                {
                    // Scaling comes before alignment so lines are aligned using their shrunken
                    // widths; actualSize receives the reduced size that Render later uses for the
                    // shader range.
                    ScaleToFit(model, scaledFont, this.innerWidth, ref this.actualSize);
                }

                AlignText(model.Lines, this.innerWidth, scaledFont.Padding, this.alignment);

                if (useOverflowX)
                {
                    if (this.alignment == Alignment.Center)
                    {
                        HideOverflowingCenteredText(model, this.innerWidth);
                    }
                    else if (this.alignment == Alignment.Right)
                    {
                        HideOverflowingRightAlignedText(model);
                    }
                }
            }

            // *** Transfer model data to our mesh ***

            ApplyMeshData(model, this.mesh);

            // *** The font doesn't support italics so simulate that by skewing verts

            if (!this.skew.FloatEqual(0)) // This is very rare
            {
                // Skew is applied to the mesh before the extents are measured, so the size, bounds
                // and fill UVs include the slanted vertices.
                ApplySkew(this.mesh, this.skew);
            }

            // *** Apply offset ***

            var vertExtents = GetVertExtents(this.mesh);

            // Size comes from the raw extents before the anchor shift, which only moves the
            // vertices.
            this.Size = GetSize(scaledFont.Padding, this.padding, vertExtents);

            if (this.fillTexture != null)
            {
                // Fill UVs come from pre-offset positions and the same extents, so the texture
                // stretches across the glyphs wherever the anchor later moves them.
                this.mesh.uv3 = GetUVsForFill(this.mesh.vertices, vertExtents);
            }

            // Horizontal anchoring uses the requested width when one is set and the measured width
            // otherwise, so anchored text lines up against the box rather than its own extent.
            var horizontalOffset = GetPivotOffset(
                this.textAnchor,
                this.outerWidth ?? this.Size.x,
                model.TotalHeight,
                scaledFont.Baseline,
                scaledFont.Padding,
                this.innerMargin,
                this.Size,
                vertExtents);

            // innerMargin is passed as padding to both the pivot and the shift, and pivotData
            // supplies an extra vertical offset.
            ApplyOffsetToVerts(this.mesh, horizontalOffset, this.innerMargin, pivotData.VertOffsetAlignment);

            // *** Alter the bound box so it fits the rendered phrase and can be culled if off screen ***

            this.CreateMeshBounds(scaledFont.Padding);

            // *** Create a bounding box that can be used for caret positioning ***

            this.CreateCaretBounds(horizontalOffset, this.outerWidth ?? this.Size.x, model.TotalHeight, pivotData);

            // *** Create background mesh if a background color has been specified ***

            if (this.backgroundColor != Color.clear)
            {
                // The background is appended after renderedBounds is captured, so it is not
                // included there, and last, so its four vertices end the mesh arrays as the Color
                // setter and uv2 layout expect.
                CreateBackground(this.CaretMin, this.CaretMax, this.mesh, this.backgroundColor);
            }

            // *** Set the high-precision shader parameters and base pass ***

            this.SetShader(this.font.Descriptor.Padding, this.font.Descriptor.DistanceMapOuter);
        }

        /// <summary>
        /// Alter the bound box so it fits the rendered phrase and can be culled if off screen.
        /// </summary>
        void CreateMeshBounds(float glyphPadding)
        {
            // The recalculated bounds are shrunk by the glyph padding and grown by the inner
            // margin on both sides of x and y; e.g. a size of (140, 50), glyph padding 4 and
            // margin 10 become (152, 62).
            this.mesh.RecalculateBounds();

            var glyphPaddingVector = new Vector3(glyphPadding, glyphPadding) * 2;
            var vertOffsetVector = new Vector3(this.innerMargin, this.innerMargin) * 2;

            this.mesh.bounds = new Bounds(
                this.mesh.bounds.center,
                this.mesh.bounds.size - glyphPaddingVector + vertOffsetVector);
            // The resulting bounds are cached for RenderBounds.
            this.renderedBounds = this.mesh.bounds;
        }

        /// <summary>
        /// Calls <see cref="DoRender"/>.
        /// </summary>
        void Render()
        {
            // Suspended labels skip layout entirely, and ResumeAndRender performs it later.
            if (this.suspended)
            {
                return;
            }

            try
            {
                // Sets the per-render working values: the margin from padding, the size reset to
                // FontSize so a value lowered by an earlier ScaleToFit is not carried over, and
                // the line width inside the margins. For example, Width 200 with padding 10 gives
                // 180, and no Width gives float.MaxValue.
                this.innerMargin = this.padding;
                this.actualSize = this.fontSize;
                this.innerWidth = (this.outerWidth - this.innerMargin * 2) ?? float.MaxValue;

                var pivotData = new RenderHelper(this.textAnchor, this.innerMargin);

                // The ScaledFont supplies line height, baseline, glyph padding and base size from
                // the descriptor, size, minimum size, tracking, leading and paragraph spacing.
                var scaledFont = new ScaledFont(
                    this.font.Descriptor,
                    this.actualSize,
                    this.minSize,
                    this.tracking,
                    this.leading,
                    this.paragraphSpacing);

                // Old geometry is cleared first, so empty text leaves no glyphs and DoRender
                // starts from an empty mesh.
                this.mesh.Clear();

                if (this.text.IsEmpty())
                {
                    // Empty text has no extents, so the size is just the padding on both sides,
                    // and the caret box is one line tall at the requested width or 0.
                    this.Size = new Vector2(this.padding * 2, this.padding * 2);

                    var horizontalOffset = GetPivotOffset(
                        this.textAnchor,
                        this.outerWidth ?? 0,
                        scaledFont.LineHeight,
                        scaledFont.Baseline,
                        scaledFont.Padding,
                        this.innerMargin,
                        this.Size,
                        new Rect());

                    this.CreateCaretBounds(
                        horizontalOffset,
                        this.outerWidth ?? 0,
                        scaledFont.LineHeight,
                        pivotData);

                    // With the mesh cleared, the recalculated bounds are empty.
                    this.mesh.RecalculateBounds();

                    this.renderedBounds = this.mesh.bounds;
                }
                else
                {
                    this.DoRender(scaledFont, pivotData);
                }

                // Runs after both branches, so the distance range always matches actualSize,
                // including a size lowered by ScaleToFit.
                UpdateShader(this.font.Descriptor, this.actualSize, this.material);
            }
            catch (Exception e)
            {
                // Any exception during layout is logged with the text and not rethrown.
                Log.Info("Error rendering text: [{0}]\n{1}".Fmt(this.text, e));
            }
        }

        /// <summary>
        /// Moves every cell of a line by half the free space; e.g. a line width of 100 and a line
        /// of 64 with glyph padding 2 give (100 - 60) / 2 = 20.
        /// </summary>
        static void AlignCenter(IList<TextLine> lines, float lineWidth, float glyphPadding)
        {
            foreach (var line in lines)
            {
                var x = (lineWidth - (line.Width - glyphPadding * 2)) * 0.5f;

                foreach (var cell in line)
                {
                    cell.MoveHorizontalBy(x);
                }
            }
        }

        static void AlignJustified(IList<TextLine> lines, float lineWidth, float glyphPadding)
        {
            foreach (var line in lines)
            {
                // Lines flagged as not justifiable, and lines with fewer than two chunks, keep
                // their left-aligned layout.
                if (!line.CanJustify || line.ChunkCount < 2)
                {
                    continue;
                }

                // Free space is divided by one less than the chunk count, and cell i moves by dx
                // times i; e.g. free space of 14 over 3 chunks gives dx 7, so cells 1 and 2 move
                // by 7 and 14.
                var dx = (lineWidth - (line.Width - glyphPadding * 2)) / (line.ChunkCount - 1f);

                for (var i = 1; i < line.Cells.Count; i++)
                {
                    line.Cells[i].MoveHorizontalBy(dx * i);
                }
            }
        }

        /// <summary>
        /// Moves every cell by the whole free space; e.g. a line width of 100 and a line of 64 with
        /// glyph padding 2 move each cell by 40.
        /// </summary>
        static void AlignRight(IList<TextLine> lines, float lineWidth, float glyphPadding)
        {
            foreach (var line in lines)
            {
                var x = lineWidth - (line.Width - glyphPadding * 2);

                foreach (var cell in line)
                {
                    cell.MoveHorizontalBy(x);
                }
            }
        }

        /// <summary>
        /// Loops through all lines apply horizontal alignment adjustment.
        /// </summary>
        static void AlignText(IList<TextLine> lines, float lineWidth, float glyphPadding, Alignment alignment)
        {
            // Left alignment keeps the first-pass layout, so it needs no adjustment; any other
            // value also falls through unchanged.
            if (alignment == Alignment.Justified)
            {
                AlignJustified(lines, lineWidth, glyphPadding);
                return;
            }

            if (alignment == Alignment.Center)
            {
                AlignCenter(lines, lineWidth, glyphPadding);
                return;
            }

            if (alignment == Alignment.Right)
            {
                AlignRight(lines, lineWidth, glyphPadding);
            }
        }

        /// <summary>
        /// Remove position overflowing of centered line from rendered mesh.
        /// </summary>
        static void HideOverflowingCenteredText(TextModel model, float innerWidth)
        {
            // Collects glyphs that start left of 0 or end right of innerWidth, then hides them in
            // a second loop so HideEntry is not called while the navigator is walking. For
            // example, with innerWidth 180, a glyph ending at 190 or starting at -5 is hidden.
            var itNav = model.Navigator;
            itNav.ResetState();

            var list = new List<Glyph>();

            while (!itNav.AtEnd)
            {
                var entry = itNav.CurrentEntry;

                if (entry.BearingXStart < 0 || itNav.CurrentEntry.EndRender > innerWidth)
                {
                    list.Add(itNav.CurrentEntry);
                }

                itNav.MoveNextEntry();
            }

            foreach (var entry in list)
            {
                model.HideEntry(entry);
            }
        }

        /// <summary>
        /// Remove position overflowing of right aligned line from rendered mesh.
        /// </summary>
        static void HideOverflowingRightAlignedText(TextModel model)
        {
            // Checks only the left edge: right alignment pins line ends to the width, so overflow
            // shows as glyphs starting below 0, which are collected and then hidden in a second
            // loop.
            var itNav = model.Navigator;
            itNav.ResetState();

            var list = new List<Glyph>();

            while (!itNav.AtEnd)
            {
                if (itNav.CurrentEntry.BearingXStart < 0)
                {
                    list.Add(itNav.CurrentEntry);
                }

                itNav.MoveNextEntry();
            }

            foreach (var entry in list)
            {
                model.HideEntry(entry);
            }
        }

        /// <summary>
        /// Resize the widget to fit it in the bounds.
        /// </summary>
        static void ScaleToFit(TextModel model, ScaledFont scaledFont, float innerWidth, ref float actualSize)
        {
            // Only the first line is measured. If it fits, nothing changes; otherwise the base
            // size is scaled by innerWidth over that width and every cell is resized by the same
            // gain. For example, a width of 200 in 150 gives scale 0.75, base size 20 becomes 15,
            // and the gain is 0.75.
            var width = model.Lines[0].Width - scaledFont.Padding * 2;

            if (width <= innerWidth)
            {
                return;
            }

            var scale = innerWidth / width;

            var baseSize = scaledFont.BaseSize;
            scaledFont.BaseSize = scaledFont.BaseSize * scale;

            actualSize = scaledFont.BaseSize;

            var gain = scaledFont.BaseSize / baseSize;

            model.UpdateSizes(gain);
        }

        /// <summary>
        /// Returns false while the current cell still fits; otherwise it picks where the ellipsis
        /// goes, lays it out and ends the text, returning true.
        /// </summary>
        static bool TryAposiopesis(
            TextModel.IteratorNavigator nav,
            Vector3 caret,
            float width,
            Glyph ellipsis,
            float glyphPadding)
        {
            var cell = nav.CurrentCharCell;
            var endTransient = caret.x + cell.EndTransient;

            if (endTransient <= width)
            {
                return false;
            }

            // This is the line-start x for the ellipsis: left of zero by the glyph padding plus
            // the ellipsis's LeftBearing.
            var ellipsisX = -(glyphPadding + ellipsis.LeftBearing);

            if (nav.FirstInLine)
            {
                caret.x = ellipsisX;
                // With nothing before it in the line, the ellipsis replaces the whole line at line
                // start.
                nav.Abandon();
            }
            else
            {
                var fits = false;

                // Walks backward one entry at a time and stops at the first entry whose start
                // leaves room for the ellipsis; e.g. with width 100 and ellipsis EndTransient 12,
                // an entry starting at 90 fails, one at 85 fits, and the caret goes to 85.
                do
                {
                    nav.MovePrevious();
                    var previous = nav.CurrentEntry;
                    if (previous.StartRender + ellipsis.EndTransient <= width)
                    {
                        caret.x = previous.StartRender;
                        fits = true;
                        break;
                    }
                }
                while (!nav.FirstInLine);

                if (!fits)
                {
                    caret.x = ellipsisX;
                    nav.Abandon();
                }
            }

            // The line is closed at the chosen entry, the navigator's current cell is laid out at
            // the caret with no predecessor, and everything after it is abandoned.
            nav.MarkLineEnd();
            nav.CurrentCharCell.LayOut(null, ref caret);
            nav.MoveNext();
            nav.Abandon();

            return true;
        }

        static void WordWrap(
            TextModel.IteratorNavigator nav,
            float lineHeight,
            float glyphPadding,
            ref Vector3 caret)
        {
            // Lock and the Unlock in the finally block bracket every exit, including the early
            // returns.
            nav.Lock();
            try
            {
                // Positions that already end a line, explicit line breaks and paragraph markers
                // are not wrapped.
                if (nav.AtMarkedLineEnd)
                {
                    return;
                }

                if (nav.CurrentCharCell is LineBreakCell)
                {
                    return;
                }

                if (nav.CurrentCharCell is ParagraphStartCell || nav.CurrentCharCell is ParagraphEndCell)
                {
                    return;
                }

                // When the overflowing cell starts a word, the break goes right there, and the
                // caret moves to the next line's start x, one lineHeight lower.
                if (nav.FirstInWord)
                {
                    nav.MarkLineBreak();
                    caret.x = -nav.CurrentCharCell.Rsb - glyphPadding;
                    caret.y -= lineHeight;
                }
                else
                {
                    // Otherwise the navigator backs up to the start of the current word; a word
                    // that starts its line cannot be moved down and is left overflowing.
                    while (!nav.FirstInWord)
                    {
                        nav.MovePrevious();
                    }

                    if (nav.FirstInLine)
                    {
                        return;
                    }

                    nav.MarkLineBreak();

                    Vector3 delta;
                    var start = nav.CurrentEntry; // The first character of this word.

                    // delta moves the word's first character to the new line start and one line
                    // down; e.g. a start at 140, glyph padding 2 and line height 24 give (-142,
                    // -24).
                    delta = new Vector3(-start.StartTransient - glyphPadding, -lineHeight);

                    // Every entry from the word start onward is moved by delta, and the caret gets
                    // the same shift, so layout continues right after the moved part.
                    while (!nav.PastEnd)
                    {
                        nav.CurrentEntry.MoveBy(delta);
                        nav.MoveNextEntry();
                    }

                    caret += delta;
                }
            }
            finally
            {
                nav.Unlock();
            }
        }

        /// <summary>
        /// Reads the renderer's sharedMaterial, which Create set to a Material made for this label,
        /// so writes through it change that instance directly.
        /// </summary>
        Material material
        {
            get { return this.renderer.sharedMaterial; }
        }

        /// <summary>
        /// The actual font size.
        /// </summary>
        [SerializeField]
        private float actualSize;

        /// <summary>
        /// Max line length in current state.
        /// </summary>
        private float innerWidth;

        /// <summary>
        /// Alignment set for text box.
        /// </summary>
        [SerializeField]
        private Alignment alignment;

        /// <summary>
        /// Color.clear means no background quad is built.
        /// </summary>
        [SerializeField]
        private Color backgroundColor;

        /// <summary>
        /// Fill color set for text box.
        /// </summary>
        [SerializeField]
        private Color color;

        /// <summary>
        /// When non-null, fill UVs are written to uv3 and a fill shader is selected.
        /// </summary>
        private Texture2D fillTexture;

        private FontAsset font;

        /// <summary>
        /// A copy of padding taken at the start of each Render, used for layout offsets and bounds.
        /// </summary>
        private float innerMargin;

        /// <summary>
        /// The transform's x scale at the last shader range update made in Update.
        /// </summary>
        private float lastScale;

        [SerializeField]
        private float leading;

        /// <summary>
        /// The MeshFilter's mesh, cleared and rebuilt on each Render.
        /// </summary>
        private Mesh mesh;

        [SerializeField]
        private float minSize;

        [SerializeField]
        private OverflowX overflowX;

        [SerializeField]
        private float padding;

        [SerializeField]
        private float paragraphSpacing;

        [SerializeField]
        private Bounds renderedBounds;

        /// <summary>
        /// When set, SetShader uses it and skips the stroke and fill properties.
        /// </summary>
        private Shader shaderOverride;

        [SerializeField]
        private float fontSize;

        private MeshRenderer renderer;

        [SerializeField]
        private float skew;

        /// <summary>
        /// The max width declared by user in public API.
        /// </summary>
        private float? outerWidth;

        [SerializeField]
        private Color strokeColor;

        [SerializeField]
        private float strokeSize;

        /// <summary>
        /// Set by Suspend and cleared by ResumeAndRender; while true, Render returns at once.
        /// </summary>
        private bool suspended;

        [SerializeField]
        private string text;

        [SerializeField]
        private TextAnchor textAnchor;

        [SerializeField]
        private float tracking;

        /// <summary>
        /// Serialized mirror of outerWidth, 0 when unset; layout reads outerWidth.
        /// </summary>
        [SerializeField]
        private float width;

        /// <summary>
        /// Asks the descriptor for the distance range at this size and writes it to _Inside and
        /// _Outside; Render passes the layout size, and Update passes it multiplied by the x scale.
        /// </summary>
        static void UpdateShader(FontDescriptor descriptor, float size, Material material)
        {
            float inside;
            float outside;
            descriptor.GetRangeFor(size, out inside, out outside);
            material.SetFloat("_Inside", inside);
            material.SetFloat("_Outside", outside);
        }

        /// <summary>
        /// Set true to ignore any scaling applied to this object. Useful if a label has been repositioned.
        /// </summary>
        public bool IgnoreScaling { get; set; }

        /// <summary>
        /// Keeps high-precision mapping in sync with current layout.
        /// </summary>
        [MessageHandler]
        public void Update()
        {
            // When set, the range stays at whatever the last Render or scale update wrote.
            if (this.IgnoreScaling)
            {
                return;
            }

            var currentScale = transform.localScale.x;

            // An unchanged scale, compared with FloatEqual, leaves the material alone, so the
            // range is recomputed only when the scale moves.
            if (this.lastScale.FloatEqual(currentScale, 3))
            {
                return;
            }

            this.lastScale = currentScale;

            // For example, an actualSize of 20 at scale 1.5 asks the descriptor for size 30.
            UpdateShader(this.font.Descriptor, this.actualSize * currentScale, this.material);
        }

        /// <summary>
        /// Apply the high-precision shader parameters for given font size.
        /// </summary>
        void SetShader(float glyphPadding, float distanceMapOuter)
        {
            // *** If user has specified override shader then return immediately ***
            if (this.shaderOverride != null)
            {
                // An override replaces the shader, and no stroke or fill properties are set.
                this.material.shader = this.shaderOverride;
                return;
            }

            // Stroke is on for any nonzero StrokeSize and fill for any FillTexture; the four
            // combinations map to DistanceMap, Stroke, Fill and StrokeFill.
            var isStroke = !this.strokeSize.FloatEqual(0);
            var isFill = this.fillTexture != null;

            if (!isStroke && !isFill)
            {
                this.material.shader = AssetDatabase.Shaders.Text.DistanceMap;
            }
            else if (isStroke && !isFill)
            {
                this.material.shader = AssetDatabase.Shaders.Text.Stroke;
                this.SetShaderStrokeProperties(glyphPadding, distanceMapOuter, this.font.Descriptor.Size);
            }
            else if (!isStroke)
            {
                // Reached only with a fill texture and no stroke.
                this.material.shader = AssetDatabase.Shaders.Text.Fill;
                this.SetShaderFillProperties();
            }
            else
            {
                this.material.shader = AssetDatabase.Shaders.Text.StrokeFill;
                this.SetShaderStrokeProperties(glyphPadding, distanceMapOuter, this.font.Descriptor.Size);
                this.SetShaderFillProperties();
            }
        }

        void SetShaderFillProperties()
        {
            this.material.SetTexture("_FillTex", this.fillTexture);
        }

        void SetShaderStrokeProperties(float glyphPadding, float distanceMapOuter, float baseSize)
        {
            // ratio is 0.5 minus half the glyph padding's share of the outer distance. The stroke
            // is the wanted stroke per glyph padding divided by FontSize relative to the
            // descriptor size. For example, padding 4, outer 16, FontSize 32, base size 64 and
            // stroke 2 give ratio 0.375, actualRatio 0.5, desiredRatio 0.5 and strokeScale 1.
            var ratio = 0.5f - glyphPadding / distanceMapOuter / 2;
            var actualRatio = (this.fontSize / baseSize);
            var desiredRatio = this.strokeSize / glyphPadding;
            var strokeScale = desiredRatio / actualRatio;

            // strokeScale is clamped with 0.5 and ratio as bounds, and the outside edge is set
            // 0.03 below the inside one.
            var strokeInside = strokeScale.Clamp(0.5f, ratio);
            this.material.SetFloat("_StrokeInside", strokeInside);
            this.material.SetFloat("_StrokeOutside", strokeInside - 0.03f);
            this.material.SetColor("_StrokeColor", this.strokeColor);
        }
    }
}
