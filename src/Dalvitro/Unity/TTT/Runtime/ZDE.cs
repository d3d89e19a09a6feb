/*
 * Picks a random spot for a piece inside its QB to PB box that keeps the piece's shape clear of
 * every piece in others. An empty list accepts the first draw.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZDE : EN
    {
        private readonly IList<AEE> others;

        public ZDE(RC context, IList<AEE> others) : base(context) => this.others = others;

        /// <summary>
        /// Draws at most 30001 points. attempts is tested before it increments, so the loop ends
        /// after the draw where it reaches 30000. If no draw passes, the last one is returned even
        /// though it is too close.
        /// </summary>
        public IG LU(AEE piece)
        {
            float x;
            float y;

            int attempts = 0;
            while (true)
            {
                x = Random.Range(piece.QB.BB, piece.PB.BB);
                y = Random.Range(piece.QB.CB, piece.PB.CB);
                if (IsFarEnough(piece, x, y)) break;
                if (attempts++ >= 30000) break;
            }

            return new IG(x, y);
        }

        private bool IsFarEnough(AEE piece, float x, float y)
        {
            XEB shape = piece.XB(x, y);
            foreach (AEE other in others)
            {
                // A candidate is rejected as soon as any other piece's current shape reports IB
                // below 0.23 against it.
                if (other.LB.IB(shape) < 0.23f) return false;
            }

            return true;
        }
    }
}
