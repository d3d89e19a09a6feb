/*
 * Pairs a numeric id (CB) with a name (DB), and only the constructor can set them.
 */
using Dalvitro.Unity.TTT.Serializer;

namespace Dalvitro.Unity.TTT.Runtime {
    public struct HAB {
        #region Constructors

        public HAB(ushort id, string name) {
            // Zero-initialises the struct so the auto-property setters can be called before every
            // field is assigned.
            this = new HAB();

            CB = id;
            DB = name;
        }

        #endregion

        #region Properties

        public ushort CB { get; private set; }

        public string DB { get; private set; }

        #endregion
    }
}
