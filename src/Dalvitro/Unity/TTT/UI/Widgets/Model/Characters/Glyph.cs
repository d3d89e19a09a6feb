/*
 * Models one visible character as a textured quad. The constructor fixes four UVs from the font
 * character's texture rectangle and four copies of the tint color. Render then places the four
 * vertices from the caret plus the font offsets and advances the caret by the kerned advance.
 * Nudge and ScaleBy later adjust those vertices in place. X and RightExtent are read from the
 * vertices, so they stay 0 until Render runs.
 */
using System;
using Dalvitro.Unity.TTT.UI.Widgets.Model;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widgets.Model.Characters
{
    internal struct Glyph : ICharacter
    {
        private readonly ScaledFontDescriptor.Char c;
        private readonly float padding;

        private static Color[] CreateColors(Color color)
        {
            return new Color[]{color, color, color, color};
        }

        private static Vector2[] CreateUvs(ScaledFontDescriptor.Char c)
        {
            var uvs = new Vector2[4];
            // Corners go top-left (UMin, VMax), top-right, bottom-right, bottom-left, the same
            // order Render uses for Vertices; one Vector2 is changed between stores.
            var uv = new Vector2(c.UMin, c.VMax);
            uvs[0] = uv;
            uv.x = c.UMax;
            uvs[1] = uv;
            uv.y = c.VMin;
            uvs[2] = uv;
            uv.x = c.UMin;
            uvs[3] = uv;
            return uvs;
        }
        
        public Glyph(char letter, ScaledFontDescriptor.Char c, Color color, float padding) : this()
        {
            this.Letter = letter;
            this.c = c;
            this.padding = padding;
            // Vertices is an array reference, so copies of this struct share it and see every
            // later Render, Nudge or ScaleBy.
            Vertices = new Vector3[4];
            this.Uvs = CreateUvs(c);
            this.Colors = CreateColors(color);
        }

        public Color[] Colors { get; private set; }

        public float Height
        {
            get { return c.Height; }
        }

        public char Letter { get; private set; }

        public float RightExtent
        {
            get { return Vertices.Length == 0 ? 0f : Vertices[1].x; }
        }

        public float RenderedRightExtent
        {
            get { return RightExtent - padding; }
        }

        public float RenderedWidth
        {
            get { return c.XOffset + c.Width - padding; }
        }

        public float RenderedX
        {
            get { return X + padding; }
        }

        public Vector2[] Uvs { get; private set; }

        public Vector3[] Vertices { get; private set; }

        public float Width
        {
            get { return c.Width; }
        }

        public float X
        {
            get { return Vertices.Length == 0 ? 0f : Vertices[0].x; }
        }

        public float XOffset
        {
            get { return c.XOffset; }
        }

        public float Advance(ICharacter next)
        {
            char n = '\0';

            if (next != null)
            {
                n = next.Letter;
            }
            return c.AdvanceWithKerning(n);
        }

        public void Nudge(Vector3 delta)
        {
            Vertices[0] += delta;
            Vertices[1] += delta;
            Vertices[2] += delta;
            Vertices[3] += delta;
        }

        /// <summary>
        /// Example: caret (10, 0), XOffset 2, YOffset 5, Width 8 and Height 12 give TL (12, 5), TR
        /// (20, 5), BR (20, -7) and BL (12, -7); caret.x then grows by Advance(next).
        /// </summary>
        public void Render(ICharacter next, ref Vector3 caret)
        {
            var cur = caret;
            cur.x += c.XOffset;
            cur.y += c.YOffset;

            Vertices[0] = cur;           //          TL 0 --- 1 TR
            cur.x += c.Width;                   //             | \ |
            Vertices[1] = cur;           //    cursor * -> BL 3 --- 2 BR
            cur.y -= c.Height;
            Vertices[2] = cur;
            cur.x -= c.Width;
            Vertices[3] = cur;

            caret.x += Advance(next);
        }

        /// <summary>
        /// Scales about the origin, so positions and sizes shrink or grow together.
        /// </summary>
        public void ScaleBy(float s)
        {
            for (int i = 0; i < Vertices.Length; i++)
            {
                var v = Vertices[i];
                Vertices[i] = new Vector3(
                        v.x*s,
                        v.y*s,
                        v.z*s);
            }
        }
    }
}
