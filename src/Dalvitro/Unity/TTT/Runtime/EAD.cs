/*
 * Immutable pair of an SFD and a float change, both set once in the constructor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class EAD
    {
        #region Constructors and Destructors

        public EAD(SFD ap, float change)
        {
            this.CB = ap;
            this.DB = change;
        }

        #endregion

        #region Public Properties

        public SFD CB { get; private set; }

        public float DB { get; private set; }

        #endregion
    }
}
