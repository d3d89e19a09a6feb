/*
 * Holds a fixed set of optional text and rendering settings, where null means unset. A style is
 * built by copying a base style and overriding only the values passed in, so styles can be layered
 * on a shared base.
 */
using Lanrimex.Core.Extensions;
using UnityEngine;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.UI.Widgets;

namespace Dalvitro.Unity.TTT.UI
{
    public class Style
    {
        /// <summary>
        /// Produces a style with every property null, which the public constructor uses as the base
        /// when none is given.
        /// </summary>
        private Style()
        {

        }

        /// <summary>
        /// Each non-null argument replaces the base value. For example, new Style(baseStyle,
        /// fontSize: 24) keeps every setting of baseStyle except FontSize, which becomes 24.
        /// Calling it with no arguments gives an all-null style.
        /// </summary>
        public Style (Style style = null, float? alpha = null, Color? backgroundColor = null, Color? color = null,
            Texture2D fillTexture = null, IFont font = null, float? fontSize = null, float? leading = null,
            float? minFontSize = null, TextOverflowX? overflowX = null, float? padding = null, float? paragraphSpacing = null,
            Vector2? position = null, float? rotation = null, Shader shader = null, float? skew = null, Color? strokeColor = null,
            float? strokeSize = null, TextAlignment2? textAlign = null, TextAnchor2? textAnchor = null, float? tracking = null,
            float? width = null, float? zindex = null)

        {
            if (style == null)
            {
                style = new Style();
            }

            // Nullable values in the base pass through as they are, so a property stays null only
            // if neither the argument nor the base sets it.
            Alpha = alpha ?? style.Alpha;
            Color = color ?? style.Color;
            // For reference-type arguments null also means inherit, so an inherited texture, font
            // or shader cannot be cleared to null through this constructor.
            FillTexture = fillTexture ?? style.FillTexture;
            Font = font ?? style.Font;
            FontSize = fontSize ?? style.FontSize;
            Leading = leading ?? style.Leading;
            MinFontSize = minFontSize ?? style.MinFontSize;
            OverflowX = overflowX ?? style.OverflowX;
            Padding = padding ?? style.Padding;
            ParagraphSpacing = paragraphSpacing ?? style.ParagraphSpacing;
            Position = position ?? style.Position;
            Rotation = rotation ?? style.Rotation;
            Shader = shader ?? style.Shader;
            Skew = skew ?? style.Skew;
            StrokeColor = strokeColor ?? style.StrokeColor;
            StrokeSize = strokeSize ?? style.StrokeSize;
            TextAlign = textAlign ?? style.TextAlign;
            TextAnchor = textAnchor ?? style.TextAnchor;
            Tracking = tracking ?? style.Tracking;
            Width = width ?? style.Width;
            Zindex = zindex ?? style.Zindex;
        }

        /// <summary>
        /// Setters are private, so a style never changes after construction and can be shared as
        /// the base of many derived styles.
        /// </summary>
        public float? Alpha { get; private set; }
        public Color? Color { get; private set; }
        public Texture2D FillTexture { get; private set; }
        public IFont Font { get; private set; }
        public float? Leading { get; private set; }
        public float? MinFontSize { get; private set; }
        public TextOverflowX? OverflowX { get; private set; }
        public float? Padding { get; private set; }
        public float? ParagraphSpacing { get; private set; }
        public Vector2? Position { get; private set; }
        public float? Rotation { get; private set; }
        public Shader Shader { get; private set; }
        public float? FontSize { get; private set; }
        public float? Skew { get; private set; }
        public Color? StrokeColor { get; private set; }
        public float? StrokeSize { get; private set; }
        public TextAlignment2? TextAlign { get; private set; }
        public TextAnchor2? TextAnchor { get; private set; }
        public float? Tracking { get; private set; }
        public float? Width { get; private set; }
        public float? Zindex { get; private set; }
    }
}
