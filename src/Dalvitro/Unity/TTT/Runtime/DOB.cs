using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface DOB {
        /// <summary>
        /// EB accepts any IEnumerable&lt;IJsonSerialisable&gt;, whereas AOB.LB requires an IList&lt;IJsonSerialisable&gt;.
        /// </summary>
        void EB(string key, IEnumerable<IJsonSerialisable> values);
        void FB(string key, bool value);
        void GB(string key, IJsonSerialisable value);
        void HB(string key, int value);
        void IB(string key, string value);
    }
}
