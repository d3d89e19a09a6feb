/*
 * Builds and maintains a MonoBehaviour label that turns a string into a mesh of glyph quads drawn
 * with a distance-field text shader. Create adds the renderer, a new material and the mesh, fills
 * every setting from its arguments, the style and defaults while suspended, then renders once.
 * After that, most setters store their value and run Render again unless Suspend was called.
 * Render rebuilds everything each time: it lays out a TextModel, then, only when Width is set,
 * scales, aligns and trims it as OverflowX asks, and finally writes the mesh, picks the shader and
 * sets the distance range. ActualSize, Size and the caret box are results of the last render.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Widgets.Model.Characters;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widgets.Model
{
    /// <summary>
    /// The distance-mapped text that a Label wraps: lays out the text model, writes it to a mesh
    /// and sets the text shader. Every setter renders again unless the label is suspended.
    /// </summary>
    public class TextLabel : MonoBehaviour
    {
        private TextAlignment2 alignment;
        private Color backgroundColor;
        private Color color;
        private Color colorAdditive;
        private Texture2D fillTexture;
        private Coroutine flashing;
        private IFont font;
        private float fontSize;
        /// <summary>
        /// Scale that the shader's distance range was last set for; Update compares the transform's
        /// x scale against it.
        /// </summary>
        private float lastScale;
        private float leading;
        private Mesh mesh;
        private float minSize;
        private TextOverflowX overflowX;
        private float padding;
        private float paragraphSpacing;
        private MeshRenderer meshRenderer;
        private Shader shaderOverride;
        private float skew;
        private Color strokeColor;
        private float strokeSize;
        /// <summary>
        /// While true, Render returns at once, so several settings can change with a single render
        /// at the end.
        /// </summary>
        private bool suspended;
        private string text = string.Empty;
        private TextAnchor2 textAnchor;
        private float tracking;
        /// <summary>
        /// Null means no width limit: layout then never overflows, and scaling, alignment and
        /// hiding are all skipped.
        /// </summary>
        private float? width;

        /// <summary>
        /// Starts each render equal to FontSize and is lowered only by ScaleToFit.
        /// </summary>
        public float ActualSize { get; private set; }

        public TextAlignment2 Alignment
        {
            get { return alignment; }
            set { alignment = value; Render(); }
        }

        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; Render(); }
        }

        public Vector3 CaretMax { get; private set; }

        public Vector3 CaretMin { get; private set; }

        public Color Color
        {
            get { return color; }
            set { color = value; Render(); }
        }

        public Color ColorAdditive
        {
            get { return colorAdditive; }
            set
            {
                // Writes straight to the material without rendering again, so flashing never
                // rebuilds the mesh.
                colorAdditive = value;
                meshRenderer.sharedMaterial.SetColor("_ColorAdditive", value);
            }
        }

        public Texture2D FillTexture
        {
            get { return fillTexture; }
            set { fillTexture = value; Render(); }
        }

        public IFont Font
        {
            get { return font; }
            set
            {
                font = value;
                // The texture is bound here rather than in Render, so a font change reaches the
                // material even while suspended.
                meshRenderer.sharedMaterial.mainTexture = value == null ? null : value.Texture;
                Render();
            }
        }

        public float FontSize
        {
            get { return fontSize; }
            set { fontSize = Math.Max(value, 0); Render(); }
        }

        public bool IgnoreScaling { get; set; }

        public float Leading
        {
            get { return leading; }
            set { leading = Math.Max(value, 0); Render(); }
        }

        public float MinSize
        {
            get { return minSize; }
            set { minSize = Math.Max(value, 0); Render(); }
        }

        public TextOverflowX OverflowX
        {
            get { return overflowX; }
            set { overflowX = value; Render(); }
        }

        public float Padding
        {
            get { return padding; }
            set { padding = value; Render(); }
        }

        public float ParagraphSpacing
        {
            get { return paragraphSpacing; }
            set { paragraphSpacing = value; Render(); }
        }

        public Shader ShaderOverride
        {
            get { return shaderOverride; }
            set { shaderOverride = value; Render(); }
        }

        public Vector2 Size { get; private set; }

        public float Skew
        {
            get { return skew; }
            set { skew = value; Render(); }
        }

        public Color StrokeColor
        {
            get { return strokeColor; }
            set { strokeColor = value; Render(); }
        }

        public float StrokeSize
        {
            get { return strokeSize; }
            set { strokeSize = Math.Max(value, 0); Render(); }
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; Render(); }
        }

        public TextAnchor2 TextAnchor
        {
            get { return textAnchor; }
            set { textAnchor = value; Render(); }
        }

        public float Tracking
        {
            get { return tracking; }
            set { tracking = Math.Max(value, 0); Render(); }
        }

        public float? Width
        {
            get { return width; }
            // Only negatives clamp; a null value compares false and stays null.
            set { width = value < 0 ? 0 : value; Render(); }
        }

        /// <summary>
        /// An argument left null takes the style's value, then the label's default.
        /// </summary>
        public static TextLabel Create(
            string name,
            string text,
            Style style = null,
            IFont font = null,
            float? fontSize = null,
            Vector2? position = null,
            float? rotation = null,
            float? zindex = null,
            float? alpha = null,
            Color? color = null,
            Color? backgroundColor = null,
            float? width = null,
            Texture2D fillTexture = null,
            TextAnchor2? textAnchor = null,
            TextAlignment2? alignment = null,
            TextOverflowX? overflowX = null,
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
            // Every later read goes through the object built here, so a null style argument is
            // never dereferenced.
            style = new Style(style);

            var gameObject = new GameObject(name);
            var label = gameObject.AddComponent<TextLabel>();
            label.meshRenderer = gameObject.AddComponent<MeshRenderer>();
            label.meshRenderer.sharedMaterial = new Material(Assets.Shaders.TextShaders.Text);
            label.mesh = gameObject.AddComponent<MeshFilter>().mesh;

            var at = position ?? style.Position ?? Vector2.zero;
            label.transform.localPosition = new Vector3(at.x, at.y, zindex ?? style.Zindex ?? 0);
            label.transform.localRotation = Quaternion.Euler(0, 0, rotation ?? style.Rotation ?? 0);

            // Suspended before any setter runs, so the Font setter's Render returns early instead
            // of drawing with half the settings.
            label.Suspend();
            label.alignment = alignment ?? style.TextAlign ?? TextAlignment2.Left;
            label.backgroundColor = backgroundColor ?? Color.clear;
            label.color = color ?? style.Color ?? Color.white;
            label.fillTexture = fillTexture ?? style.FillTexture;
            // Font goes through its setter, unlike the fields around it, because the setter also
            // binds the font texture to the material.
            label.Font = font ?? style.Font;
            label.fontSize = fontSize ?? style.FontSize ?? 20;
            label.leading = leading ?? style.Leading ?? 1;
            label.minSize = minSize ?? style.MinFontSize ?? 0;
            label.overflowX = overflowX ?? style.OverflowX ?? TextOverflowX.Visible;
            label.padding = padding ?? style.Padding ?? 0;
            label.paragraphSpacing = paragraphSpacing ?? style.ParagraphSpacing ?? 1;
            label.shaderOverride = shaderOverride ?? style.Shader;
            label.skew = skew ?? style.Skew ?? 0;
            label.strokeColor = strokeColor ?? style.StrokeColor ?? Color.black;
            label.strokeSize = strokeSize ?? style.StrokeSize ?? 0;
            label.text = text ?? string.Empty;
            label.textAnchor = textAnchor ?? style.TextAnchor ?? TextAnchor2.TopLeft;
            label.tracking = tracking ?? style.Tracking ?? 1;
            label.width = width ?? style.Width;
            // Alpha is passed only as the material tint's alpha, never through vertex colours.
            label.meshRenderer.sharedMaterial.SetColor("_Color", new Color(1, 1, 1, alpha ?? style.Alpha ?? 1));
            gameObject.layer = layer ?? UnityLayers.OrthoGui;
            // With lastScale 1, Update does nothing until the transform's x scale moves away from
            // 1.
            label.lastScale = 1;
            label.ResumeAndRender();
            return label;
        }

        public void ResumeAndRender()
        {
            suspended = false;
            Render();
        }

        public void Suspend()
        {
            suspended = true;
        }

        /// <summary>
        /// After the delay the additive colour turns white and clear in turn, each for the given
        /// time, until StopFlashing.
        /// </summary>
        public void StartFlashing(float delay, float time)
        {
            // Passing false stops an earlier flash without touching the current additive colour,
            // which the new coroutine overwrites after its delay.
            StopFlashing(false);
            flashing = StartCoroutine(Flash(delay, time));
        }

        public void StopFlashing(bool resetColour)
        {
            if (flashing != null)
            {
                StopCoroutine(flashing);
                flashing = null;
            }

            if (resetColour)
            {
                ColorAdditive = Color.clear;
            }
        }

        private IEnumerator Flash(float delay, float time)
        {
            yield return new WaitForSeconds(delay);

            // The loop never ends on its own; only StopCoroutine in StopFlashing, or the component
            // going away, ends it.
            while (true)
            {
                ColorAdditive = Color.white;
                yield return new WaitForSeconds(time);
                ColorAdditive = Color.clear;
                yield return new WaitForSeconds(time);
            }
        }

        /// <summary>
        /// Keeps the distance range right for the size on screen when the label is scaled.
        /// </summary>
        [UsedImplicitly]
        private void Update()
        {
            var scale = transform.localScale.x;

            // A null font has no descriptor to read a range from.
            if (IgnoreScaling || font == null || scale.RoughlyEquals(lastScale, 3))
            {
                return;
            }

            lastScale = scale;
            // The range is taken for the size on screen. Example: ActualSize 20 at scale 2 uses
            // the range for size 40.
            UpdateShader(ActualSize * scale);
        }

        private void Render()
        {
            if (suspended || mesh == null)
            {
                return;
            }

            // The mesh is cleared before the font checks, so a label with no usable font draws
            // nothing instead of keeping old glyphs.
            mesh.Clear();
            // Reset on every render, so ScaleToFit always shrinks from the requested size and
            // repeated renders do not compound the shrink.
            ActualSize = fontSize;
            Size = new Vector2(padding * 2, padding * 2);

            if (font == null)
            {
                return;
            }

            try
            {
                // A blank font (missing art) has no metrics to lay the text out with.
                if (font.Descriptor.Size == 0)
                {
                    return;
                }

                var scaledFont = new ScaledFontDescriptor(font.Descriptor, fontSize, minSize, tracking, leading, paragraphSpacing);
                // Padding comes off both sides. Example: Width 200 and Padding 10 leave 180 for
                // glyphs; with no Width, float.MaxValue means no glyph can overflow.
                var innerWidth = width.HasValue ? width.Value - padding * 2 : float.MaxValue;
                var model = new TextModel(text, scaledFont, color, scaledFont.Padding);

                LayOut(model, scaledFont, innerWidth);

                if (width.HasValue)
                {
                    if (overflowX == TextOverflowX.Scaled || overflowX == TextOverflowX.ScaledThenHidden)
                    {
                        // Scaling runs before alignment, because alignment measures the spare
                        // width from the rescaled line widths.
                        ScaleToFit(model, scaledFont, innerWidth);
                    }

                    Align(model.Lines, innerWidth, scaledFont.Padding);

                    if (overflowX == TextOverflowX.Hidden || overflowX == TextOverflowX.ScaledThenHidden)
                    {
                        // Hiding runs after alignment, because centred and right-aligned glyphs
                        // only reach their final x once Align has moved them.
                        HideOverflow(model, innerWidth);
                    }
                }

                ApplyToMesh(model, scaledFont);
                SetShader();
                // The range is set for the unscaled ActualSize; Update adjusts it when the
                // transform is scaled.
                UpdateShader(ActualSize);
            }
            catch (Exception e)
            {
                // Any exception is logged with the text, and the render stops at the step that
                // failed.
                UnityEngine.Debug.Log("Error rendering text: [" + text + "]\n" + e);
            }
        }

        /// <summary>
        /// Places each character from the top left, the first glyph's visible edge at x 0. A glyph
        /// that passes the inner width wraps its word to a new line, or ends the text with an
        /// ellipsis, as OverflowX asks.
        /// </summary>
        private void LayOut(TextModel model, ScaledFontDescriptor scaledFont, float innerWidth)
        {
            var nav = model.Navigator;
            nav.GotoStart();

            if (nav.AtEnd)
            {
                return;
            }

            // Gives up at once on empty text, before the first character is read.
            var caret = new Vector3(-nav.Character.XOffset - scaledFont.Padding, 0, 0);

            while (!nav.AtEnd)
            {
                var character = nav.Character;
                // The caret from before this character is kept so EndWithEllipsis can place the
                // ellipsis on the same line.
                var before = caret;
                character.Render(nav.NextCharacter, ref caret);

                if (character is Glyph && ((Glyph) character).RenderedRightExtent > innerWidth)
                {
                    if (overflowX == TextOverflowX.Wrapped && TryWrap(nav, scaledFont, ref caret))
                    {
                        // Skips MoveNext, so the loop renders again from where TryWrap left the
                        // navigator, with the caret already one line down.
                        continue;
                    }

                    if (overflowX == TextOverflowX.Aposiopesis)
                    {
                        EndWithEllipsis(model, nav, before, innerWidth, scaledFont.Padding);
                        return;
                    }
                }

                // In Visible, Hidden and the scaled modes, and when wrapping fails, an overflowing
                // glyph stays in place and layout goes on.
                nav.MoveNext();
            }
        }

        /// <summary>
        /// Starts a new line at the word that overflowed. A word that already starts its line
        /// is left to overflow.
        /// </summary>
        private static bool TryWrap(TextModel.TextNavigator nav, ScaledFontDescriptor scaledFont, ref Vector3 caret)
        {
            // Saving first lets a failed wrap put the navigator back on the overflowing character,
            // so LayOut's MoveNext continues from there.
            nav.SavePosition();
            nav.GoBackToLastBreakablePoint();

            if (nav.AtStartOfText || nav.AtStartOfLine)
            {
                nav.RestorePosition();
                return false;
            }

            nav.InsertLineWrap();
            // The new line starts with the same left offset as the first line and one LineHeight
            // lower.
            caret = new Vector3(-nav.Character.XOffset - scaledFont.Padding, caret.y - scaledFont.LineHeight, caret.z);
            return true;
        }

        /// <summary>
        /// Drops the glyphs that leave no room for the ellipsis, puts the ellipsis after the last
        /// one kept and ends the text there.
        /// </summary>
        private static void EndWithEllipsis(TextModel model, TextModel.TextNavigator nav, Vector3 caret, float innerWidth, float glyphPadding)
        {
            var ellipsis = model.Ellipsis;
            // Example: innerWidth 100 and an ellipsis 12 wide leave room 88; a glyph ending at 95
            // is passed over and one ending at 80 is kept.
            var room = innerWidth - ellipsis.RenderedWidth;

            nav.MovePreviousGlyph();
            while (!nav.AtEnd && nav.Glyph.RenderedRightExtent > room)
            {
                nav.MovePreviousGlyph();
            }

            // Reaching the end while walking back means no glyph leaves room, so everything is
            // culled and the ellipsis starts the text.
            if (nav.AtEnd)
            {
                nav.GotoStart();
                nav.CullFromHere();
                caret.x = -ellipsis.XOffset - glyphPadding;
            }
            else
            {
                var last = nav.Glyph;
                // The ellipsis starts where the kept glyph advances to, so it follows that glyph
                // as the next character would. Only x is replaced; y stays on the overflowing
                // glyph's line.
                caret.x = last.X - last.XOffset + last.Advance(ellipsis);
            }

            nav.InsertEllipsis();
            nav.Character.Render(null, ref caret);
            nav.MoveNext();

            // Everything after the ellipsis is culled, so the text ends on that line.
            if (!nav.AtEnd)
            {
                nav.CullFromHere();
            }
        }

        /// <summary>
        /// Shrinks the text so its widest line fits, no smaller than MinSize.
        /// </summary>
        private void ScaleToFit(TextModel model, ScaledFontDescriptor scaledFont, float innerWidth)
        {
            var widest = 0f;
            foreach (var line in model.Lines)
            {
                // Glyph padding on both sides is left out because it is not visible ink. Every
                // line is measured, not only the first.
                widest = Math.Max(widest, line.Width - scaledFont.Padding * 2);
            }

            // The widest <= 0 check also keeps the division below from dividing by zero.
            if (widest <= innerWidth || widest <= 0)
            {
                return;
            }

            // Example: widest 300, innerWidth 240 and ActualSize 20 give 16; with MinSize 18 the
            // size stays 18 and the text stays too wide, which ScaledThenHidden then trims.
            var size = Math.Max(ActualSize * innerWidth / widest, minSize);
            // The model is rescaled by the ratio of the new size to the old one instead of being
            // laid out again.
            model.Rescale(size / ActualSize);
            ActualSize = size;
        }

        private void Align(IList<Line> lines, float innerWidth, float glyphPadding)
        {
            foreach (var line in lines)
            {
                // Negative when a line overflows, so centring or right alignment then moves it
                // left.
                var spare = innerWidth - (line.Width - glyphPadding * 2);

                if (alignment == TextAlignment2.Justify)
                {
                    // Only word-wrapped lines with at least two words are spread; other lines keep
                    // their left layout.
                    if (!line.WordWrapped || line.WordCount < 2)
                    {
                        continue;
                    }

                    for (var i = 1; i < line.WordCount; i++)
                    {
                        // Word i moves i shares of the spare width. Example: spare 30 with four
                        // words moves them 0, 10, 20 and 30, so the last ends on the right edge.
                        line.Words[i].Nudge(spare / (line.WordCount - 1) * i);
                    }
                }
                else if (alignment != TextAlignment2.Left)
                {
                    // Left alignment moves nothing; centring moves each line by half its spare
                    // width and right alignment by all of it.
                    var x = alignment == TextAlignment2.Center ? spare * 0.5f : spare;
                    foreach (var word in line)
                    {
                        word.Nudge(x);
                    }
                }
            }
        }

        private static void HideOverflow(TextModel model, float innerWidth)
        {
            var hidden = new List<Glyph>();
            var nav = model.Navigator;

            for (nav.GotoFirstGlyph(); !nav.AtEnd; nav.MoveNextGlyph())
            {
                // A glyph is hidden when it starts left of 0 or ends past innerWidth, so overflow
                // on either side is trimmed.
                if (nav.Glyph.RenderedX < 0 || nav.Glyph.RenderedRightExtent > innerWidth)
                {
                    hidden.Add(nav.Glyph);
                }
            }

            // Removal waits until the walk ends, so the navigator is not walking a model that is
            // being changed.
            foreach (var glyph in hidden)
            {
                model.Remove(glyph);
            }
        }

        /// <summary>
        /// Writes the glyphs to the mesh, skewed and moved to the anchor, and sets Size, the caret
        /// box and the background behind it.
        /// </summary>
        private void ApplyToMesh(TextModel model, ScaledFontDescriptor scaledFont)
        {
            // The mesh data is sized once from the model's glyph count.
            var data = new MeshData(model.GlyphCount);
            var nav = model.Navigator;

            for (nav.GotoFirstGlyph(); !nav.AtEnd; nav.MoveNextGlyph())
            {
                data.Add(nav.Glyph);
            }

            data.ApplyTo(mesh);

            var extents = data.GetVertExtents();
            var glyphPadding = scaledFont.Padding;
            // The width comes from the drawn vertex extents without glyph padding, but the height
            // comes from the model's line height.
            Size = new Vector2(extents.width - glyphPadding * 2 + padding * 2, model.Height + padding * 2);

            // Anchoring uses the set Width when there is one, so an aligned label anchors to its
            // box, not to its ink.
            var boxWidth = width ?? Size.x;
            var pivot = new PivotData(textAnchor, padding);
            // Example: box width 200, padding 10 and a centre anchor give x = 10 - 100 = -90.
            var offset = new Vector3(padding - boxWidth * AnchorX(), pivot.OffsetPadding + AnchorY(model.Height, scaledFont, extents), 0);

            var verts = mesh.vertices;
            for (var i = 0; i < verts.Length; i++)
            {
                // Only the first two of each four vertices move by the skew, which shears each
                // quad instead of shifting it.
                var skewBy = i % 4 < 2 ? skew : 0;
                verts[i] += offset + new Vector3(skewBy, 0, 0);
            }
            mesh.vertices = verts;

            if (fillTexture != null)
            {
                var uvs = new Vector2[verts.Length];
                for (var i = 0; i < verts.Length; i++)
                {
                    // Subtracting the offset maps each vertex back into the unmoved extents, so
                    // the fill texture spans the drawn text from 0 to 1.
                    uvs[i] = new Vector2((verts[i].x - offset.x - extents.x) / extents.width, (verts[i].y - offset.y - extents.y) / extents.height);
                }
                mesh.uv3 = uvs;
            }

            // The caret box spans the box width and the model height, adjusted by the pivot
            // paddings, and does not follow the glyph extents.
            CaretMin = new Vector3(offset.x - padding, offset.y - model.Height + pivot.MinBoundsPadding, 0);
            CaretMax = new Vector3(offset.x - padding + boxWidth, offset.y + pivot.MaxBoundsPadding, 0);
            mesh.RecalculateBounds();

            // Comparison is exact, so only a colour equal to Color.clear skips the background
            // quad.
            if (backgroundColor != Color.clear)
            {
                AddBackground();
            }
        }

        /// <summary>
        /// Fraction of the box width the text moves left: 0 for left anchors, 0.5 for centre and 1
        /// for right.
        /// </summary>
        private float AnchorX()
        {
            switch (textAnchor)
            {
                case TextAnchor2.BaselineCenter:
                case TextAnchor2.BottomCenter:
                case TextAnchor2.MiddleCenter:
                case TextAnchor2.RenderedBottomCenter:
                case TextAnchor2.RenderedMiddleCenter:
                case TextAnchor2.RenderedTopCenter:
                case TextAnchor2.TopCenter:
                    return 0.5f;
                case TextAnchor2.BaselineRight:
                case TextAnchor2.BottomRight:
                case TextAnchor2.MiddleRight:
                case TextAnchor2.RenderedBottomRight:
                case TextAnchor2.RenderedMiddleRight:
                case TextAnchor2.RenderedTopRight:
                case TextAnchor2.TopRight:
                    return 1f;
                default:
                    return 0f;
            }
        }

        /// <summary>
        /// How far the text moves up from its top line: the line box for the plain anchors, the
        /// drawn glyphs for the rendered ones, and the first baseline for the baseline ones.
        /// </summary>
        private float AnchorY(float height, ScaledFontDescriptor scaledFont, Rect extents)
        {
            switch (textAnchor)
            {
                case TextAnchor2.BaselineLeft:
                case TextAnchor2.BaselineCenter:
                case TextAnchor2.BaselineRight:
                    return scaledFont.Baseline;
                case TextAnchor2.BottomLeft:
                case TextAnchor2.BottomCenter:
                case TextAnchor2.BottomRight:
                    return height;
                case TextAnchor2.MiddleLeft:
                case TextAnchor2.MiddleCenter:
                case TextAnchor2.MiddleRight:
                    return height * 0.5f;
                case TextAnchor2.RenderedBottomLeft:
                case TextAnchor2.RenderedBottomCenter:
                case TextAnchor2.RenderedBottomRight:
                    return -extents.yMin;
                case TextAnchor2.RenderedMiddleLeft:
                case TextAnchor2.RenderedMiddleCenter:
                case TextAnchor2.RenderedMiddleRight:
                    return -(extents.yMin + extents.height * 0.5f);
                case TextAnchor2.RenderedTopLeft:
                case TextAnchor2.RenderedTopCenter:
                case TextAnchor2.RenderedTopRight:
                    return -extents.yMax;
                // Top anchors, and any other value, add no vertical move.
                default:
                    return 0f;
            }
        }

        /// <summary>
        /// A quad over the caret box, just behind the text; uv2 is 1 on the glyphs and 0 on it.
        /// </summary>
        private void AddBackground()
        {
            // The old vertex count is the first index of the new quad, so its triangles address
            // only the four vertices added.
            var count = mesh.vertices.Length;
            // The quad sits 0.1 further along z than CaretMin, behind the glyphs.
            var z = CaretMin.z + 0.1f;

            var verts = new List<Vector3>(mesh.vertices)
            {
                new Vector3(CaretMin.x, CaretMax.y, z),
                new Vector3(CaretMax.x, CaretMax.y, z),
                new Vector3(CaretMax.x, CaretMin.y, z),
                new Vector3(CaretMin.x, CaretMin.y, z)
            };
            var tris = new List<int>(mesh.triangles) { count, count + 1, count + 2, count, count + 2, count + 3 };
            var colors = new List<Color>(mesh.colors) { backgroundColor, backgroundColor, backgroundColor, backgroundColor };
            // The background's four entries keep the default (0,0), which is the flag the shader
            // reads to tell background from glyphs.
            var uv2 = new Vector2[count + 4];
            for (var i = 0; i < count; i++)
            {
                uv2[i] = new Vector2(1, 1);
            }

            mesh.vertices = verts.ToArray();
            mesh.triangles = tris.ToArray();
            mesh.colors = colors.ToArray();
            mesh.uv2 = uv2;
        }

        private void SetShader()
        {
            var material = meshRenderer.sharedMaterial;

            if (shaderOverride != null)
            {
                // An override replaces the shader outright, and no fill or stroke property is set
                // for it.
                material.shader = shaderOverride;
                return;
            }

            var stroke = strokeSize > 0;
            var fill = fillTexture != null;

            if (stroke && fill)
            {
                material.shader = Assets.Shaders.TextShaders.TextWithStrokeAndFill;
            }
            else if (stroke)
            {
                material.shader = Assets.Shaders.TextShaders.TextWithStroke;
            }
            else if (fill)
            {
                material.shader = Assets.Shaders.TextShaders.TextWithFill;
            }
            else
            {
                material.shader = Assets.Shaders.TextShaders.Text;
            }

            // The fill texture is set only for shaders that use it.
            if (fill)
            {
                material.SetTexture("_FillTex", fillTexture);
            }

            if (stroke)
            {
                var descriptor = font.Descriptor;
                // Example: descriptor padding 4 and DistanceMapOuter 16 give 0.5 - 0.125 = 0.375.
                var most = 0.5f - descriptor.Padding / descriptor.DistanceMapOuter / 2;
                // Stroke size is taken relative to the font padding, then divided by how much the
                // font is enlarged. Example: stroke 2, padding 4, FontSize 40 on a descriptor size
                // of 20 give 0.5 / 2 = 0.25 before Collar is applied with most and 0.5.
                var inside = (strokeSize / descriptor.Padding / (fontSize / descriptor.Size)).Collar(most, 0.5f);
                material.SetFloat("_StrokeInside", inside);
                // The outer threshold sits a fixed 0.03 below the inner one.
                material.SetFloat("_StrokeOutside", inside - 0.03f);
                material.SetColor("_StrokeColor", strokeColor);
            }
        }

        /// <summary>
        /// The distance range of the font at the size on screen.
        /// </summary>
        private void UpdateShader(float size)
        {
            float inside;
            float outside;
            // The font descriptor computes the inner and outer distance thresholds for the given
            // size, and both go to the material.
            font.Descriptor.GetRangeFor(size, out inside, out outside);
            meshRenderer.sharedMaterial.SetFloat("_Inside", inside);
            meshRenderer.sharedMaterial.SetFloat("_Outside", outside);
        }
    }
}
