/*
 * Maps an optional integer to one of eleven JWF values, mostly from NGC members and two from
 * literals, creating a new JWF on every call.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XXF : NDF
    {
        public XXF()
        {
        }

        [RZE]
        public JWF AB(int? variant = null)
        {
            // A null variant becomes -1, which no case matches, so AB() with no argument returns
            // the NGC.RB default.
            int index = variant ?? -1;
            // Cases 0 through 9 each pick a fixed source, with 7 and 9 using literals instead of
            // NGC. For example, AB(3) returns a JWF built from NGC.NB.
            switch (index)
            {
                case 0:
                    return new JWF(NGC.PB);

                case 1:
                    return new JWF(NGC.MB);

                case 2:
                    return new JWF(NGC.UB);

                case 3:
                    return new JWF(NGC.NB);

                case 4:
                    return new JWF(NGC.OB);

                case 5:
                    return new JWF(NGC.SB);

                case 6:
                    return new JWF(NGC.TB);

                case 7:
                    return new JWF("Bounce");

                case 8:
                    return new JWF(NGC.QB);

                case 9:
                    return new JWF("Wilton's");

                // Any value outside 0–9, including null and negatives, lands here.
                default:
                    return new JWF(NGC.RB);
            }
        }
    }
}
