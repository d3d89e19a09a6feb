using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface CT {
        void RB(string key);
        string SB(string key);
        bool TB(string key);
        /// <summary>
        /// UB through YB require an explicit default, unlike AOB, where defaults are optional. SB,
        /// TB and XB take no default.
        /// </summary>
        bool UB(string key, bool defaultValue);
        float VB(string key, float defaultValue);
        int WB(string key, int defaultValue);
        IEnumerable<int> XB(string key);
        string YB(string key, string defaultValue);
        void ZB(string key, bool value);
        void AC(string key, float value);
        void BC(string key, int value);
        void CC(string key, IEnumerable<int> values);
        void DC(string key, string value);
    }
}
