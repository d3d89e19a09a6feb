/*
 * Builds the game's fixed set of text styles once, in a static constructor that runs before any
 * property is first read, and the private setters leave that constructor as the only writer. The
 * event styles set font, size, width, overflow and anchor directly with no template, while the
 * four title styles all start from one shared template that fixes the font, then override only
 * fill texture or colour.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI
{
    public static class Styles
    {
        static Styles()
        {
            // Award is the only style here that pairs its font with an explicit text shader; these
            // two locals keep that pair together.
            var defaultFont = Assets.Fonts.Molot;
            var defaultFontShader = Assets.Shaders.TextShaders.Molot;

            // Positional form: values map to the constructor's parameter order, so reordering
            // Style parameters silently shifts them, including the unnamed 8 and 15.
            Award = new Style(null, null, null,
                ColorExtensions.FromRGBA(255, 250, 8, 255),
                null,
                defaultFont,
                null, null, null,
                TextOverflowX.Visible,
                null, null, null,
                8,
                defaultFontShader,
                15);

            // Sub label and value share font and size, but the label scales then clips past its
            // width while the value wraps, so long values grow downward from the top-left anchor.
            EventSubLabel = new Style(null,
                font: Assets.Fonts.BradleyHandBold,
                fontSize: (float)(SX)24f,
                color: ColorExtensions.FromHex("8f9fad"),
                leading: (float)(SX)1f,
                width: (float)(SX)190f,
                overflowX: TextOverflowX.ScaledThenHidden,
                textAnchor: TextAnchor2.BaselineLeft);

            EventSubValue = new Style(null,
                font: Assets.Fonts.BradleyHandBold,
                fontSize: (float)(SX)24f,
                width: (float)(SX)380f,
                overflowX: TextOverflowX.Wrapped,
                textAnchor: TextAnchor2.TopLeft);

            EventMainLabel = new Style(
                font: Assets.Fonts.CooperBlackBt,
                fontSize: (float)(SX)32f,
                width: (float)(SX)225f,
                leading: (float)(SX)3.2f,
                overflowX: TextOverflowX.ScaledThenHidden,
                textAnchor: TextAnchor2.BaselineLeft
            );

            EventMainValue = new Style(
                font: Assets.Fonts.CooperBlackBt,
                fontSize: (float)(SX)34f,
                width: (float)(SX)345f,
                overflowX: TextOverflowX.ScaledThenHidden,
                textAnchor: TextAnchor2.BaselineLeft
            );

            EventTitle = new Style(
                font: Assets.Fonts.CooperBlackBt,
                fontSize: (float)(SX)41f,
                color: ColorExtensions.FromHex("0897d9"),
                width: (float)(SX)585f,
                overflowX: TextOverflowX.ScaledThenHidden,
                textAnchor: TextAnchor2.BaselineLeft
            );

            // Must exist before the title styles below, which each pass it as their template and
            // take its font.
            var titleTemplate = new Style(null,
                font: Assets.Fonts.TrebuchetMs);

            TitleBlue = new Style(titleTemplate,
                fillTexture: (Texture2D)Assets.Textures.Text.BlueGradient.Retain().Texture);

            TitleSilver = new Style(titleTemplate, 
                fillTexture: (Texture2D)Assets.Textures.Text.SilverGradient.Retain().Texture);

            TitleWhite = new Style(titleTemplate,
                color: Color.white);

            // Filled with a generated solid magenta texture instead of an atlas asset.
            Uninferable = new Style(titleTemplate,
                fillTexture: Dalvitro.Unity.TTT.ProceduralAssets.Textures.CreateSingleColour(Color.magenta));
        }

        public static Style Award { get; private set; }
        public static Style EventMainLabel { get; private set; }
        public static Style EventMainValue { get; private set; }
        public static Style EventSubLabel { get; private set; }
        public static Style EventSubValue { get; private set; }
        public static Style EventTitle { get; private set; }

        public static Style TitleBlue { get; private set; }
        public static Style TitleSilver { get; private set; }
        public static Style TitleWhite { get; private set; }
        public static Style Uninferable { get; private set; }
    }
}
