using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///     IEqualityComparer used to speed-comparison of uint straight value
    /// </summary>
    public sealed class NHF : IEqualityComparer<uint>
    {
        /// <inheritdoc />
        public bool Equals(uint x, uint y)
        {
            // Plain value comparison; equal values always give equal hashes, as a comparer needs.
            return x == y;
        }

        /// <inheritdoc />
        public int GetHashCode(uint obj)
        {
            return obj.GetHashCode();
        }
    }
}
