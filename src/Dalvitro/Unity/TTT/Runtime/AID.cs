/*
 * Sealed subclass of GYB implementing JL; its only member forwards to GYB's constructor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.TTT.Audio;
    using UnityEngine;

    public sealed class AID : GYB, JL
    {
        #region constructors

        public AID()
            :
            base()
        {
        }

        #endregion
    }
}
