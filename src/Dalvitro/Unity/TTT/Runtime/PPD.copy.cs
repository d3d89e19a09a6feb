/*
 * Builds a language list in which the languages taken from the NX settings are disabled and
 * dimmed.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System.Collections.Generic;
    using System.Linq;
    using Dalvitro.Unity.TTT.UI;

    //=====================================================================================================================
    public sealed class PPD : WRE
    {
        public PPD()
        {
            // Matching is by string: each entry's IB is compared with the EB of the two QX values.
            var source = GetUnavailableLanguages().Select(a => a.EB);
            IList<string> target = source.ToList();

            foreach (var a in LB)
            {
                if (target.Contains(a.IB))
                {
                    // Matched entries get KB false and HB 0.1; all others keep their defaults.
                    a.KB = false;
                    a.HB = 0.1f;
                }
            }
        }

        private static IEnumerable<QX> GetUnavailableLanguages()
        {
            // Only the KB and LB entries of NX count; both are always returned, even if they are
            // equal.
            var b = MD.DB<NX>();
            return new QX[]
            {
                b.KB,
                b.LB
            };
        }
    }
    //=====================================================================================================================
}
