/*
 * Disposable type with a uint BC and generic methods over WJF, XJF and XZ; QC to UC each take TC
 * options, and WC to AD mirror them without options.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface JBB : IDisposable {
        uint BC { get; set; }
        bool CC { get; }
        float DC { get; }

        void EC(XZ item, float value, Action first = null, Action second = null);
        void FC();
        void GC();
        void HC(uint? value = null);
        void LC();
        void MC();
        void OC<T>(T message) where T : WJF;

        void OC<T>(T message, Action callback) where T : WJF;
        void PC<T>(T message, Action first = null, Action second = null, Action third = null) where T : XJF;
        /// <summary>
        /// A lambda with one parameter selects this overload, while a parameterless lambda selects
        /// the Action form above.
        /// </summary>
        void PC<T>(T message, Action<XJF> first = null, Action<XJF> second = null, Action<XJF> third = null) where T : XJF;
        void NC(Action<PJF> handler, Action callback = null, TC options = null);
        /// <summary>
        /// In parameter and return positions, TC and UC denote types, not the methods that share
        /// those names.
        /// </summary>
        void QC<T>(Action<T> handler, TC options) where T : WJF;
        void RC(Action<JBB> handler, TC options);
        void SC(Action<WJF[]> handler, TC options);
        void TC(Action<JBB> handler, TC options);
        void UC(Action<JBB> handler, TC options);

        UC VC<T>(T item, float value, Action first, Action second = null, bool flag = false) where T : XZ;
        void WC<T>(Action<T> handler) where T : WJF;
        void XC(Action<JBB> handler);
        void YC(Action<WJF[]> handler);
        void ZC(Action<JBB> handler);
        void AD(Action<JBB> handler);

        /// <summary>
        /// The JC overloads differ by argument type: an XJF yields a KBB and an XZ yields an MBB.
        /// </summary>
        KBB JC(XJF message);
        MBB JC(XZ item);
        OBB<T> KC<T>(Action<T> handler = null) where T : WJF;
        PBB<T> IC<T>(Action<T> handler = null) where T : XZ;
    }
}
