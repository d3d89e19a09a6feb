/*
 * Builds an int bitmask from layer values and compares masks by that value. The static masks cover
 * the custom layers, the GUI layers, every bit, and every bit except the GUI ones.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A mask of layers, one bit per layer.
    /// </summary>
    public sealed class NodeLayerMask : IEquatable<NodeLayerMask>
    {
        public static readonly NodeLayerMask AllCustomLayers = new NodeLayerMask(NodeLayers.Custom1, NodeLayers.Custom2, NodeLayers.Custom3, NodeLayers.Custom4, NodeLayers.Custom5);

        public static readonly NodeLayerMask AllGuiLayers = new NodeLayerMask(NodeLayers.OrthoGui, NodeLayers.OrthoGuiText, NodeLayers.OverlayGui);

        public static readonly NodeLayerMask AllLayers = new NodeLayerMask { Value = ~0 };

        /// <summary>
        /// Reads AllLayers and AllGuiLayers, so it must stay declared after both. Static fields
        /// initialise in textual order, and a moved line would throw while the type initialises.
        /// </summary>
        public static readonly NodeLayerMask AllNonGuiLayers = new NodeLayerMask { Value = AllLayers.Value & ~AllGuiLayers.Value };

        public NodeLayerMask(params NodeLayer[] layers)
        {
            foreach (var layer in layers)
                Value |= 1 << layer.Value;
        }

        public int Value { get; private set; }

        public bool Equals(NodeLayerMask other)
        {
            if (ReferenceEquals(null, other)) return false;
            return other.Value == Value;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as NodeLayerMask);
        }

        public override int GetHashCode()
        {
            // Equal masks have equal Values, so the hash agrees with Equals.
            return Value;
        }
    }
}
