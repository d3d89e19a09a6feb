using System;

using Dalvitro.Unity.TTT.Runtime;

namespace A {
    /// <summary>
    /// Base for commands tied to a target. An optional unsigned target id is written first, and
    /// subclasses add fields after it through IE and read them through HE. QD sets the id only
    /// once. PD reports 0 while no id is set.
    /// </summary>
    public abstract class QGE : KEE, XZ, XJF, WJF {

        // Fields (Private)

        Nullable<UInt32> targetId;

        // Constructors

        protected QGE () {
        }

        protected QGE (byte [] buffer) {
            var reader = new NLE (buffer, 0);
            targetId = (UInt32?)reader.MB ();
            // HE is virtual and runs from the base constructor, before any subclass constructor
            // body.
            HE (reader);
        }

        // Properties (Public)

        public UInt32 PD {
            get {
                // An unset id reads as 0, the same as an explicit id of 0.
                return targetId ?? 0;
            }
        }

        // Methods (Public)

        public void QD (UInt32 tID) {
            // The first id wins. A parsed command already has one, so QD does nothing on it.
            if (targetId != null) {
                return;
            }

            targetId = (UInt32?)tID;
        }

        // Methods (Protected)

        protected virtual void HE (NLE pReader) {
        }

        protected virtual void IE (KME pRoot) {
        }

        protected override Byte [] TD () {
            // The target id leads the payload, and the subclass fields from IE follow it.
            var root = NME.AB (PD);
            IE (root);
            return NME.MME.EB (root);
        }
    }
}
