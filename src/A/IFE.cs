/*
 * Pairs a local player driven by a GDE with a remote player driven by an HDE, both built over the
 * same world, and keeps the constructor's first and last flags plus MN, which starts as MDD.QC. JU
 * to NU each call one method on both drivers: KU and MU mirror each other, one driver getting
 * IC(value) and the other FC, as LU and NU do with HC and GC, and OU feeds the remote driver
 * alone.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class IFE : PN, FFE {
        readonly GDE localDriver;
        readonly HDE remoteDriver;

        MDD mode;
        bool lastFlag;
        bool firstFlag;

        BDE localPlayer;
        DDE remotePlayer;

        public MDD MN { get => mode; private set => mode = value; }

        public bool NN { get => lastFlag; private set => lastFlag = value; }

        public bool ON { get => firstFlag; private set => firstFlag = value; }

        /// <summary>
        /// The explicit FFE members return the same two players typed as YW.
        /// </summary>
        YW FFE.PN => PN;

        public BDE PN { get => localPlayer; private set => localPlayer = value; }

        YW FFE.QN => QN;

        public DDE QN { get => remotePlayer; private set => remotePlayer = value; }

        public IFE(bool first, UW localSource, UW remoteSource, QAB settings, WX world, bool last) {
            localDriver = new GDE(settings, world);
            remoteDriver = new HDE(world);

            PN = new BDE(localSource, localDriver);
            QN = new DDE(remoteSource, remoteDriver);

            ON = first;
            NN = last;

            MN = MDD.QC;
        }

        public void JU() {
            localDriver.AC();
            remoteDriver.AC();
        }

        public void KU(float value) {
            localDriver.FC();
            remoteDriver.IC(value);
        }

        public void LU() {
            localDriver.HC();
            remoteDriver.GC();
        }

        public void MU(float value) {
            localDriver.IC(value);
            remoteDriver.FC();
        }

        public void NU() {
            localDriver.GC();
            remoteDriver.HC();
        }

        public void OU(byte index, float speed, uint tick, GX kind, ushort? target, byte extra) {
            remoteDriver.LC(index, speed, tick, kind, target, extra);
        }
    }
}
