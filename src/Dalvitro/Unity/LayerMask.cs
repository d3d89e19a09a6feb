/*
 * Represents a set of Unity layers as a 32-bit mask where bit n stands for layer n. Masks are
 * built from Layer values by shifting and combined with & and |. The static constructor defines
 * four shared masks: every bit, the five custom layers, the three GUI layers, and every bit except
 * the GUI ones. Equality compares only Value, and ToString lists the names of the set layers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity
{
    public class LayerMask : IEquatable<LayerMask>
    {
        public static readonly LayerMask AllCustomLayers;

        public static readonly LayerMask AllGuiLayers;

        public static readonly LayerMask AllLayers;

        public static readonly LayerMask AllNonGuiLayers;

        static LayerMask()
        {
            // ~0 sets all 32 bits, so Value reads as -1.
            AllLayers = new LayerMask { Value = ~0 };
            // Reading UnityLayers resolves each layer by name, so if any of these names is not
            // defined, first use of LayerMask fails with a type-initialisation error.
            AllCustomLayers = new LayerMask(UnityLayers.Custom1, UnityLayers.Custom2, UnityLayers.Custom3, UnityLayers.Custom4, UnityLayers.Custom5);
            AllGuiLayers = new LayerMask(UnityLayers.OrthoGui, UnityLayers.OrthoGuiText, UnityLayers.OverlayGui);
            // Derived from the two masks above, so it must come after them; GUI layers 8, 9 and
            // 10, for example, would clear only bits 0x700.
            AllNonGuiLayers = new LayerMask { Value = AllLayers.Value & ~AllGuiLayers.Value };
        }

        public LayerMask(Layer layer)
        {
            // Layer n becomes the single bit 1 << n; layer 5 gives 32.
            Value = 1 << layer.Value;
        }

        public LayerMask(params Layer[] layers)
        {
            // Duplicate layers set the same bit again, and an empty list leaves Value at 0.
            foreach (var layer in layers)
                Value |= 1 << layer.Value;
        }

        public int Value { get; private set; }

        public bool Equals(LayerMask other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return other.Value == Value;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof(LayerMask)) return false;
            return Equals((LayerMask)obj);
        }

        public override int GetHashCode()
        {
            return Value;
        }

        public override string ToString()
        {
            var list = new List<string>();
            for (var i = 0; i < 32; ++i)
            {
                var mask = 1 << i;
                if ((Value & mask) != mask)
                    continue;

                var str = UnityEngine.LayerMask.LayerToName(i);
                list.Add(str);
            }

            return "Mask: {0} [{1}]".Fill(Value, string.Join(", ", list.ToArray()));
        }

        public static LayerMask operator &(LayerMask a, LayerMask b)
        {
            // Each operator returns a new mask and leaves both operands unchanged.
            return new LayerMask { Value = a.Value & b.Value };
        }

        public static LayerMask operator |(LayerMask a, LayerMask b)
        {
            return new LayerMask { Value = a.Value | b.Value };
        }

        public static implicit operator LayerMask(Layer layer)
        {
            return new LayerMask(layer);
        }

        public static bool operator ==(LayerMask left, LayerMask right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(LayerMask left, LayerMask right)
        {
            return !Equals(left, right);
        }
    }
}
