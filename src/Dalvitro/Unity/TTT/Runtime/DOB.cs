using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface DOB {
        /// <summary>
        /// EB accepts any IEnumerable&lt;THB&gt;, whereas AOB.LB requires an IList&lt;THB&gt;.
        /// </summary>
        void EB(string key, IEnumerable<THB> values);
        void FB(string key, bool value);
        void GB(string key, THB value);
        void HB(string key, int value);
        void IB(string key, string value);
    }
}
