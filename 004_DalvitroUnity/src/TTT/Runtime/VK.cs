using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A mask of layers, one bit per layer.
    /// </summary>
    public sealed class VK : IEquatable<VK>
    {
        public static readonly VK AB = new VK(BM.AB, BM.BB, BM.CB, BM.DB, BM.EB);

        public static readonly VK BB = new VK(BM.FB, BM.GB, BM.HB);

        public static readonly VK CB = new VK { FB = ~0 };

        public static readonly VK DB = new VK { FB = CB.FB & ~BB.FB };

        public VK(params NodeLayer[] layers)
        {
            foreach (var layer in layers)
                FB |= 1 << layer.Value;
        }

        public int FB { get; private set; }

        public bool Equals(VK other)
        {
            if (ReferenceEquals(null, other)) return false;
            return other.FB == FB;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as VK);
        }

        public override int GetHashCode()
        {
            return FB;
        }
    }
}
