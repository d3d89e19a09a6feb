/*
 * Eleven actions: two take a TJD item, two take an IZ popup, AF takes a callback, and the other
 * six take nothing.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface ELB {
        void PE();
        void QE();
        void RE();
        void TE();
        void UE(TJD item);
        void VE(TJD item);
        void WE();
        void XE(IZ popup);
        void YE(IZ popup);
        void ZE();
        void AF(Action callback);
    }
}
