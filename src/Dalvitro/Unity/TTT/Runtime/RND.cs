/*
 * Builds a title graphic by drawing a text label into render textures and tinting it with a
 * gradient. LR creates and aligns a temporary label and renders it twice through a private
 * orthographic camera. The first render uses the label as created; the second comes after OR is
 * set to the style's MC. LR then blits the second render through a gradient material onto the
 * first and wraps the result in a material for a new RND sized to that texture. The label and
 * camera are released before LR returns, and the RND keeps the style and material until RM.
 */
using System;
using System.Linq;

using Texture = UnityEngine.Texture;
using Texture2D = UnityEngine.Texture2D;
using RenderTextureFormat = UnityEngine.RenderTextureFormat;
using Color = UnityEngine.Color;
using TextAlignment = UnityEngine.TextAlignment;
using TextAnchor = UnityEngine.TextAnchor;
using Vector3 = UnityEngine.Vector3;
using RenderTexture = UnityEngine.RenderTexture;
using Camera = UnityEngine.Camera;
using Graphics = UnityEngine.Graphics;
using FilterMode = UnityEngine.FilterMode;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RND : YL
    {
        private readonly VYB titleStyle;
        private readonly SM  titleMaterial;

        private RND
        (
            VYB                    style,
            SM                     material,
            YK                     size,
            string                 name     = "Graphic?",
            QG?                    position = null,
            QG?                    anchor   = null,
            YK?                    area     = null,
            bool                   flipped  = false,
            float                  depth    = 0f,
            QD                     parent   = null,
            float                  alpha    = 1f,
            YM                     mode     = YM.AB
        )
        : base
        (
                              material.VB,
                              size,
                              null,
                              name,
                              position,
                              anchor,
                              area,
                              flipped,
                              depth,
                              parent,
                              alpha,
                              mode
        )
        {
            titleStyle    = style;
            titleMaterial = material;
        }

        /// <summary>
        /// Graphics.Blit leaves the destination as the active render texture, so the previously
        /// active one is saved here and restored afterwards.
        /// </summary>
        private static void BlitWithMaterial( Texture source, RenderTexture target, SM material )
        {
            RenderTexture previous = RenderTexture.active;
            Graphics.Blit( source, target, material.VB );
            RenderTexture.active = previous;
        }

        public static RND LR(
            string                name,
            string                text,
            VYB                   style,
            QG?                   position = null,
            QD                    parent   = null,
            float                 depth    = 0f,
            float                 alpha    = 1f,
            YM                    mode     = YM.AB
        )
        {
            style.RB();

            RND graphic;

            using (VD label = CreateLabel( text, style.LC ))
            using (LabelCamera labelCamera = new LabelCamera( label.UM, label.PL ))
            {
                RenderTexture target = labelCamera.Render();
                label.OR = style.MC;
                RenderTexture source = labelCamera.Render();

                ON sourceTexture = new ON( source );

                using (TM gradient = new TM( XQ.BP.AP.MB, sourceTexture ))
                {
                    gradient.VB.SetTexture( "_GradTex", style.NC.GC );
                    BlitWithMaterial( source, target, gradient );
                    // Source is needed only as the blit input, so it goes to GD.BB once the
                    // gradient result is in target; the new RND takes its size from target.
                    GD.BB( source );
                    SM material = new TM( XQ.BP.BB, new ON( target ) ).RB();
                    graphic =
                        new RND
                        (
                        style,
                        material,
                        GD.AB( target ),
                        name,
                        position,
                        null,
                        null,
                        false,
                        depth,
                        parent,
                        alpha,
                        mode
                        );
                }

                label.KM( 0f );
            }

            return graphic;
        }

        /// <summary>
        /// Text must hold at least one character, because the first glyph's xOffset is read. The
        /// label is moved by subtracting the font's left margin plus that offset from EM. The
        /// font's top margin plus the smallest positive GK.AB(yOffset) among the characters is
        /// subtracted from FM. Both amounts are multiplied by the font's UB.y.
        /// </summary>
        private static VD CreateLabel( string text, XD fontStyle )
        {
            VD label;

            label =
            VD.LR
            (
                "TitleLabel",
                text,
                fontStyle,
                Color.white,
                null,
                UG.CB( new UG( 0f, 0f ) ),
                2f,
                BM.GB,
                TextAnchor.UpperLeft,
                TextAlignment.Left,
                15f,
                1f,
                null,
                global::CCText.BoundingMode.FixedCharacterSpacing
            );

            CCFont font = fontStyle.TB;
            float scale = fontStyle.UB.y;
            float firstOffset = font[ text[0] ].xOffset;
            // DefaultIfEmpty supplies 0 when no character has a positive offset, so Min never runs
            // on an empty sequence.
            float topOffset = text.Select( c => GK.AB( font[ c ].yOffset ) ).Where( offset => offset > 0f ).DefaultIfEmpty().Min();

            label.EM -= (font.leftMargin + firstOffset) * scale;
            // FM is an int, so the product is truncated: topMargin 4, topOffset 5 and scale 1.5
            // give 13.5, which lowers FM by 13.
            label.FM -= (int) ((font.topMargin + topOffset) * scale);

            return label;
        }

        /// <summary>
        /// Runs the base teardown first, then passes the style and material kept from LR to PM.AB
        /// and UJ.AB.
        /// </summary>
        protected override void RM()
        {
            base.RM();

            PM.AB( titleStyle );
            UJ.AB( titleMaterial );
        }

        /// <summary>
        /// Owns a temporary camera object sized to one label. Each Render call allocates a new
        /// RenderTexture, which then belongs to the caller.
        /// </summary>
        private sealed class LabelCamera : IDisposable
        {
            private readonly Camera    camera;
            private readonly Texture2D background;
            private readonly WL        cameraObject;
            private readonly int       height;
            private readonly int       width;

            public LabelCamera( YK size, WJ layer )
            {
                width = (int) size.DB;
                height = (int) size.CB;
                background = SG.DB( Color.clear );
                cameraObject = new WL( "RenderCamera", 10, layer );
                // The camera sits at the centre of the width by height area with an orthographic
                // half-height of height / 2, so its view spans the label's full height. For
                // example, a 200 by 60 label puts it at (100, 30) with orthographicSize 30.
                cameraObject.VL = new Vector3( width / 2f, height / 2f, 50f );
                camera = cameraObject.LL.camera;
                camera.orthographicSize = height / 2f;
            }

            public void Dispose()
            {
                cameraObject.KM( 0f );
                camera.enabled = false;
                UJ.AB( cameraObject );
            }

            public RenderTexture Render()
            {
                RenderTexture previous = RenderTexture.active;

                var target =
                    new RenderTexture( width, height, 24, RenderTextureFormat.ARGB32 );

                target.filterMode = FilterMode.Bilinear;
                // Blitting the clear background first wipes the fresh texture to transparent
                // before the camera draws into it.
                Graphics.Blit( background, target );
                camera.targetTexture = target;
                camera.Render();
                camera.targetTexture = null;
                RenderTexture.active = previous;

                return target;
            }
        }

    }
}
