/*
 * A scene node extended with a GW getter, two settable uint values and parameterless methods. NN,
 * PN and RN take a handler with an IDisposalHub lifetime, while ON, QN and SN take a handler
 * alone. YN and ZN take a ushort id, and FO takes a name with an optional color.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface KZ : ISceneNode {
        GW TN { get; }
        uint UN { get; set; }
        uint VN { get; set; }

        void WN();
        void XN();
        void YN(ushort id);
        void ZN(ushort id);
        void AO();
        void BO();
        void CO();
        void DO();
        void EO();
        void FO(string name, Color? color = null);
        void GO();
        void NN(Action handler, IDisposalHub lifetime);
        void ON(Action handler);
        void PN(Action handler, IDisposalHub lifetime);
        void QN(Action handler);
        void RN(Action handler, IDisposalHub lifetime);
        void SN(Action handler);
    }
}
