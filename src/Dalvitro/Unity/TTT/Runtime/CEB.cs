/*
 * Fixed BEB implementation: GB is always true, HB returns an empty ZDB whatever it is given, IB
 * builds a WLB, and JB and KB post UDB or YKB through BD.AD.OC.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CEB : BEB, IDisposable
    {
        public bool GB => true;

        public void Dispose() { }

        public WDB HB(string key, SKD source, ADD target, NFB options)
            => new ZDB();

        public WDB IB(string key, SKD source, ADD target)
            => new WLB(key, source, target);

        public void JB()
            => BD.AD.OC(new UDB());

        public void KB()
            => BD.AD.OC(new YKB());
    }
}
