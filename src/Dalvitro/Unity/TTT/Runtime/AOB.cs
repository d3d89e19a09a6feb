/*
 * Reads and writes values by string key, as bools, ints, strings or IJsonSerialisable objects.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface AOB {
        bool BB(string key);
        bool CB(string key);
        bool DB(string key);
        bool EB(string key);
        bool FB(string key);
        /// <summary>
        /// An implementation cannot tell an explicit null from an omitted default, because null is
        /// the parameter's own default.
        /// </summary>
        bool GB(string key, bool? defaultValue = null);
        int HB(string key);
        int IB(string key, int? defaultValue = null);
        string JB(string key);
        string KB(string key, string defaultValue = null);
        void LB(string key, IList<IJsonSerialisable> values);
        void MB(string key, IJsonSerialisable value);
    }
}
