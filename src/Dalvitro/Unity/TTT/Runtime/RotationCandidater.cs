/*
 * Schedules league rounds and the pairings within them. IZC holds the player list, the round
 * number and the round total. When JB advances, it asks the subclass RB for that round's pairings
 * and marks as current the first pairing whose home player has TB set. It can be saved to an OVD
 * and rebuilt from one, using a DDB to resolve the stored ids. KZC is one home/away pairing, and
 * LZC forwards every call to a 4-player JZC or a 6-player FAD schedule.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class IZC : GZC
    {
        private readonly IList<OLC> players;
        private int round;
        private KZC[] pairings;
        private KZC currentPairing;
        private int roundCount;

        protected IZC(DDB database, OVD state) {
            this.round = state.DB;
            this.players = database.EB(state.GB);
            this.OB = state.EB;
            this.KB = state.FB != null ? ((IEnumerable<NVD>) state.FB).Select(pairing => new KZC(database, pairing)).ToArray<KZC>() : null;
            // state.CB is an index into the restored pairings, and a negative value means there is
            // no current pairing. QB writes -1 when there are no pairings or LB is not among them.
            this.LB = state.CB >= 0 ? KB[state.CB] : null;
        }

        protected IZC(IList<OLC> players, int roundCount)
        {
            this.players = players;
            this.round = 0;
            // A fresh schedule starts at round 0 and has no pairings until the first JB call.
            this.OB = roundCount;
        }

        public KZC[] KB { get { return this.pairings; } private set { this.pairings = value; } }

        public KZC LB { get { return this.currentPairing; } private set { this.currentPairing = value; } }

        public bool MB { get { return this.round < this.OB; } }

        public bool NB { get { return this.round == this.OB; } }

        public int OB { get { return this.roundCount; } private set { this.roundCount = value; } }

        public int PB { get { return this.round; } }

        public bool JB() {
            ++this.round;
            this.KB = RB(round);
            // First throws InvalidOperationException when no pairing in the round has a home
            // player with TB set, so each round from RB needs one such pairing.
            this.LB = this.KB != null ? KB.First(pairing => pairing.CB.TB) : null;
            // With OB at 3, the first three calls return true and the fourth returns false. After
            // the fourth call MB and NB are both false.
            return this.round <= this.OB;
        }

        public OVD QB() {
            OVD ovd = new OVD();
            ovd.DB = this.round;
            ovd.EB = this.OB;
            ovd.CB = this.KB != null ? Array.IndexOf<KZC>(this.KB, this.LB) : -1;
            ovd.FB = this.KB != null ? KB.Select(pairing => pairing.EB()).ToArray<NVD>() : null;
            // Players are stored by their PB value, and the restoring constructor passes these
            // back to database.EB.
            ovd.GB = players.Select(player => player.PB).ToArray<int>();
            return ovd;
        }

        protected abstract KZC[] RB(int round);

        protected KZC SB(string code) {
            if (code.Length != 2)
                throw new InvalidOperationException("Code length must be 2, not " + (object) code.Length);
            // Letters map by position after upper-casing: 'A' or 'a' is players[0], and 'B' is
            // players[1].
            code = code.ToUpper();
            return new KZC(this.PlayerFor(code[0]), this.PlayerFor(code[1]));
        }

        private OLC PlayerFor(char letter) {
            int num = (int) letter - 65;
            int index = 64 + this.players.Count;
            if (num < 0 || num > index)
                throw new InvalidOperationException("Code should be between A and " + (object) index);
            return this.players[(int) letter - 65];
        }
    }

    public sealed class KZC
    {
        private OLC home;
        private OLC away;

        public KZC(DDB database, NVD pairing) {
            this.CB = database.DB(pairing.AB);
            this.DB = database.DB(pairing.BB);
        }

        public KZC(OLC first, OLC second) {
            // The pair is swapped only when second has TB and first lacks it. As a result, a TB
            // player is placed at home whenever either of the two has it.
            if (!first.TB && second.TB) {
                this.CB = second;
                this.DB = first;
            }
            else {
                this.CB = first;
                this.DB = second;
            }
        }

        public OLC CB { get { return this.home; } private set { this.home = value; } }

        public OLC DB { get { return this.away; } private set { this.away = value; } }

        public NVD EB() { return new NVD() { AB = this.CB.PB, BB = this.DB.PB }; }
    }
    public sealed class LZC : GZC
    {
        private readonly GZC inner;

        public LZC(DDB database, OVD state) {
            int[] gb = state.GB;
            if (gb.Length == 4)
                this.inner = new JZC(database, state);
            else if (gb.Length == 6)
                this.inner = new FAD(database, state);
            else
                throw new InvalidOperationException("We only support leagues with 4 or 6 players, not " + (object) gb.Length);
        }

        public LZC(IList<OLC> players) {
            if (players.Count == 4)
                this.inner = new JZC(players);
            else if (players.Count == 6)
                this.inner = new FAD(players);
            else
                throw new InvalidOperationException("We only support leagues with 4 or 6 players, not " + (object) players.Count);
        }

        public KZC[] KB { get { return this.inner.KB; } }

        public KZC LB { get { return this.inner.LB; } }

        public bool MB { get { return this.inner.MB; } }

        public bool NB { get { return this.inner.NB; } }

        public int OB { get { return this.inner.OB; } }

        public int PB { get { return this.inner.PB; } }

        public OVD QB() {
            return this.inner.QB();
        }

        public bool JB() {
            return this.inner.JB();
        }
    }
}
