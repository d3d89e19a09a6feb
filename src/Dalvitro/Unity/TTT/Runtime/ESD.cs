/*
 * Declares the overlay client that KSD and the FSD states drive. Most methods take an Action that
 * callers pass as their continuation, often to load the next state or to chain steps through MC.EB
 * and GB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using A;
    using System;

    /// <summary>
    /// Provides overlay-oriented functionality.
    /// </summary>
    public interface ESD : LW, DW, IDisposable
    {
        void BJ(Action callback);

        void OJ();

        void PJ(Action callback);

        void QJ(Action callback);

        void RJ(string uri, Action callback);

        void SJ(Action callback);

        void TJ();

        void UJ(Action callback);

        /// <summary>
        /// KSD.ND calls VJ only when the given version is greater than GNB.RB; otherwise it calls
        /// WJ.
        /// </summary>
        void VJ(string uri, Action success, Action error);

        void WJ(string uri, Action callback);

        void XJ(UW target, Action callback);

        void YJ(Action callback);

        void ZJ();

        void AK();

        void BK();

        void CK();
    }
}
