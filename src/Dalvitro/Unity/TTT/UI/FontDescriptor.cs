/*
 * Describes one font as a Unity asset: its metrics, a table of glyphs with per-pair kerning, and
 * distance-map shader settings for several sizes. The indexer looks up glyphs by character, and
 * CanRender uses that lookup to check whether every character of a string has a glyph. GetRangeFor
 * picks or blends inside and outside shader values for a requested size from the ShaderInputs
 * table.
 */
using System;
using System.Linq;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI
{
    public class FontDescriptor : ScriptableObject
    {
        public float Baseline;
        public Char[] Chars;
        public float DistanceMapInner;
        public float DistanceMapOuter;
        public string Face;

        public float LineHeight;
        public float Padding;
        public ShaderInput[] ShaderInputs;
        public float Scale;
        public float ScaleH;
        public float ScaleW;

        public float Size;
        public float Tracking;
        public int XAdvance;
        public float YOffsetAdjust;

        /// <summary>
        /// Builds the shared fallback glyph once. Only Letter is set, so its Id stays 0.
        /// </summary>
        static FontDescriptor()
        {
            nullChar = new Char {Letter = "null char"};
        }

        /// <summary>
        /// Searches Chars from the start and returns the first glyph with a matching Id. Characters
        /// with no glyph get the shared nullChar instead of null.
        /// </summary>
        public Char this[char c]
        {
            get
            {
                // Character 160 has no glyph of its own here, so it is looked up as a plain space.
                if (c == 160) // non breaking space
                {
                    c = ' '; // to regular space
                }
                for (var i = 0; i < Chars.Length; i++)
                {
                    if (Chars[i].Id == c)
                    {
                        return Chars[i];
                    }
                }
                return nullChar;
            }
        }

        /// <summary>
        /// No entries gives 0 for both values, and a single entry is used for every size.
        /// </summary>
        public void GetRangeFor(float size, out float inside, out float outside)
        {
            if (ShaderInputs == null || ShaderInputs.Length == 0)
            {
                inside = 0;
                outside = 0;
                return;
            }

            if (ShaderInputs.Length == 1)
            {
                inside = ShaderInputs[0].Inside;
                outside = ShaderInputs[0].Outside;
                return;
            }

            // Stops at the first entry whose Size is at or roughly at size. For sizes 10 and 20, a
            // size of 15 stops at index 1, 5 stops at 0, and 25 runs past the end.
            var i = 0;
            for (; i < ShaderInputs.Length; i++)
            {
                var s = ShaderInputs[i];
                if (size < s.Size || size.RoughlyEquals(s.Size, 5))
                {
                    break;
                }
            }

            if (i == 0)
            {
                var s = ShaderInputs[0];
                // les than smallest
                inside = s.Inside;
                outside = s.Outside;
                return;
            }

            if (i >= ShaderInputs.Length)
            {
                var s = ShaderInputs[ShaderInputs.Length - 1];
                // greater than greatest
                inside = s.Inside;
                outside = s.Outside;
                return;
            }

            var indexBefore = i - 1;
            var indexAfter = i;

            var inputBefore = ShaderInputs[indexBefore];
            var inputAfter = ShaderInputs[indexAfter];

            // For entries 10 and 20 and size 15, Norm places 15 between the two sizes, and Denorm
            // maps that position onto each pair of Inside and Outside values.
            var pos = size.Norm(inputBefore.Size, inputAfter.Size);
            inside = pos.Denorm(inputBefore.Inside, inputAfter.Inside);
            outside = pos.Denorm(inputBefore.Outside, inputAfter.Outside);
        }

        private static readonly Char nullChar;

        /// <summary>
        /// Glyphs are compared with nullChar through Equals, which compares Id. An empty string
        /// returns true.
        /// </summary>
        public bool CanRender(string value)
        {
            return value.All(c => !this[c].Equals(nullChar));
        }

        [Serializable]
        public class Char : IEquatable<Char>
        {
            public float Height;
            public int Id;
            public Kerning[] Kernings;
            public string Letter;
            public float Width;
            public float UMin;
            public float UMax;
            public float VMax;
            public float VMin;
            public float X;
            public float XAdvance;
            public float XOffset;
            public float Y;
            public float YOffset;

            /// <summary>
            /// Uses the first kerning entry whose Second matches c. With XAdvance 10 and Amount -2
            /// the result is 8, and with no match it is 10.
            /// </summary>
            public float AdvanceWithKerning(char c)
            {
                if (Kernings == null || Kernings.Length == 0)
                {
                    return XAdvance;
                }
                for (var i = 0; i < Kernings.Length; i++)
                {
                    if (Kernings[i].Second == c)
                    {
                        return XAdvance + Kernings[i].Amount;
                    }
                }
                return XAdvance;
            }

            /// <summary>
            /// Two glyphs are equal when their Ids are equal, even if their other fields differ.
            /// </summary>
            public bool Equals(Char other)
            {
                if (ReferenceEquals(null, other))
                {
                    return false;
                }
                if (ReferenceEquals(this, other))
                {
                    return true;
                }
                return Id == other.Id;
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj))
                {
                    return false;
                }
                if (ReferenceEquals(this, obj))
                {
                    return true;
                }
                if (obj.GetType() != GetType())
                {
                    return false;
                }
                return Equals((Char) obj);
            }

            /// <summary>
            /// Returns Id so the hash agrees with the Id-based Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return Id;
            }
        }

        [Serializable]
        public class Kerning
        {
            public float Amount;
            public int Second;
        }

        [Serializable]
        public class ShaderInput
        {
            public float Size;
            public float Inside;
            public float Outside;
        }
    }
}
