/*
 * Chooses lines to play, using a per-line cooldown and a chance weight for each. UEE tracks game
 * state from outside calls: OB at each turn, PB and QB around a result, and UB for the tracked
 * player. On each VB, UEE adds weighted QEE entries to the TEE picker it shares with VEE, and
 * sometimes sends a WEE signal too. ND then draws a ready line from the picker unless UEE has set
 * NB, and OD resets UEE and empties the picker.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using Lanrimex.Core;

    public sealed class VEE : IDisposable
    {
        /// <summary>
        /// The same TEE instance is handed to UEE, so the entries UEE adds are the pool that ND
        /// draws from.
        /// </summary>
        readonly TEE picker;
        UEE reactions;

        public VEE(WEE events)
        {
            picker = new TEE();
            MD = new UEE(picker, events);
        }

        /// <summary>
        /// Each line pairs an id with a cooldown. DB defaults to 60 seconds and EB to 40, and an
        /// explicit 0 makes a line ready again at once. Because these are static, their last-played
        /// times are shared by every VEE instance.
        /// </summary>
        static readonly QEE Line0 = QEE.EB(0);
        static readonly QEE Line1 = QEE.EB(1);
        static readonly QEE Line2 = QEE.DB(2, 0);
        static readonly QEE Line3 = QEE.EB(3, 0);
        static readonly QEE Line4 = QEE.DB(4);
        static readonly QEE Line5 = QEE.EB(5);
        static readonly QEE Line6 = QEE.EB(6);
        static readonly QEE Line7 = QEE.EB(7);
        static readonly QEE Line8 = QEE.EB(8);
        static readonly QEE Line9 = QEE.EB(9);
        static readonly QEE Line10 = QEE.EB(10);
        static readonly QEE Line11 = QEE.EB(11);
        static readonly QEE Line12 = QEE.EB(12);
        static readonly QEE Line13 = QEE.DB(13, 60);
        static readonly QEE Line14 = QEE.EB(14);
        static readonly QEE Line15 = QEE.EB(15);
        static readonly QEE Line16 = QEE.EB(16);
        static readonly QEE Line17 = QEE.EB(17);
        static readonly QEE Line18 = QEE.DB(18);
        static readonly QEE Line19 = QEE.DB(19);
        static readonly QEE Line20 = QEE.DB(20, 300);
        static readonly QEE Line21 = QEE.DB(21);
        static readonly QEE Line22 = QEE.EB(22);
        static readonly QEE Line23 = QEE.DB(23);
        static readonly QEE Line24 = QEE.DB(24);
        static readonly QEE Line25 = QEE.EB(25);
        static readonly QEE Line26 = QEE.EB(26);
        static readonly QEE Line27 = QEE.EB(27);
        static readonly QEE Line28 = QEE.EB(28);
        static readonly QEE Line29 = QEE.EB(29);
        static readonly QEE Line30 = QEE.DB(30, 0);
        static readonly QEE Line31 = QEE.DB(31, 0);
        static readonly QEE Line32 = QEE.EB(32);
        static readonly QEE Line33 = QEE.EB(33);
        static readonly QEE Line34 = QEE.EB(34);
        static readonly QEE Line35 = QEE.EB(35);
        static readonly QEE Line36 = QEE.EB(36);
        static readonly QEE Line37 = QEE.DB(37);
        static readonly QEE Line38 = QEE.DB(38);
        static readonly QEE Line39 = QEE.DB(39);
        static readonly QEE Line40 = QEE.EB(40);
        static readonly QEE Line41 = QEE.EB(41);
        static readonly QEE Line42 = QEE.EB(42);
        static readonly QEE Line43 = QEE.DB(43);
        static readonly QEE Line44 = QEE.EB(44);
        static readonly QEE Line45 = QEE.DB(45);
        static readonly QEE Line46 = QEE.EB(46);
        static readonly QEE Line47 = QEE.DB(47, 0);
        static readonly QEE Line48 = QEE.EB(48);
        static readonly QEE Line49 = QEE.EB(49);
        static readonly QEE Line50 = QEE.EB(50);
        static readonly QEE Line51 = QEE.EB(51);
        static readonly QEE Line52 = QEE.DB(52);
        static readonly QEE Line53 = QEE.DB(53, 0);
        static readonly QEE Line54 = QEE.DB(54);
        static readonly QEE Line55 = QEE.EB(55, 300);
        static readonly QEE Line56 = QEE.DB(56);
        static readonly QEE Line57 = QEE.DB(57);
        static readonly QEE Line58 = QEE.DB(58, 150);
        static readonly QEE Line59 = QEE.DB(59, 150);
        static readonly QEE Line60 = QEE.DB(60);
        static readonly QEE Line61 = QEE.EB(61);
        
        public UEE MD
        {
            get => reactions;
            private set => reactions = value;
        }

        public void Dispose()
        {
            picker.EB();
            IJ.AB(MD);
        }

        /// <summary>
        /// Returns null while NB is set by SB, TB, XB or YB; otherwise returns the picker's draw,
        /// which can itself be null.
        /// </summary>
        public QEE ND()
        {
            if (MD.NB) return null;
            return picker.FB();
        }

        public void OD() => MD.WB();

        public sealed class QEE
        {
            readonly TimeSpan cooldown;
            DateTime lastPlayed;

            /// <summary>
            /// lastPlayed starts at DateTime.MinValue, so a new line passes its cooldown check at
            /// once.
            /// </summary>
            QEE(ushort id, int cooldownSeconds)
            {
                GB = id;
                cooldown = new TimeSpan(0, 0, cooldownSeconds);
                lastPlayed = DateTime.MinValue;
            }

            public static QEE DB(ushort id, int cooldownSeconds = 60) => new QEE(id, cooldownSeconds);

            public static QEE EB(ushort id, int cooldownSeconds = 40) => new QEE(id, cooldownSeconds);

            /// <summary>
            /// True once the time since HB is at least the cooldown. For example, with a 40 second
            /// cooldown played at t seconds, FB turns true at t + 40.
            /// </summary>
            public bool FB => DateTime.UtcNow - lastPlayed >= cooldown;

            public ushort GB { get; private set; }

            public void HB() => lastPlayed = DateTime.UtcNow;
        }

        public sealed class TEE
        {
            /// <summary>
            /// Entries stay in the list across draws until EB is called; FB neither removes the
            /// chosen entry nor calls HB.
            /// </summary>
            readonly List<Entry> entries;
            
            public TEE() => entries = new List<Entry>();

            public void DB(float chance, QEE line)
            {
                Entry entry = new Entry(chance, line);
                entries.Add(entry);
            }

            public void EB() => entries.Clear();

            /// <summary>
            /// Filters twice. It first keeps the entries whose line is off cooldown, then rolls one
            /// threshold in [0, 1] and keeps the entries whose chance is at least that roll,
            /// passing their lines to QJ.DB. For example, chances 1, 0.6 and 0.2 with a roll of 0.5
            /// leave the first two. A chance of 1 always survives because Unity's float Range
            /// includes its max.
            /// </summary>
            public QEE FB()
            {
                if (entries.Count == 0) return null;
            
                List<Entry> available = entries
                              .Where(IsReady)
                              .ToList();
                if (available.Count == 0) return null;

                float threshold = UnityEngine.Random.Range(0f, 1f);
                return QJ.DB(available.Where(entry => entry.Chance >= threshold)
                        .Select(GetLine)
                        .ToList());
            }

            static bool IsReady(Entry entry) => entry.Line.FB;
            static QEE GetLine(Entry entry) => entry.Line;

            struct Entry
            {
                public Entry(float chance, QEE line) : this()
                {
                    Chance = chance;
                    Line = line;
                }
                
                public QEE Line { get; private set; }
                public float Chance { get; private set; }
            }
        }

        /// <summary>
        /// Holds turn and shot state. OB resets the per-turn flags, and WB resets everything at
        /// once.
        /// </summary>
        public sealed class UEE : IDisposable
        {
            readonly WEE announcer;
            readonly TEE picker;
            /// <summary>
            /// OB clears hadSpecialResult, isPending, wasFlagged and suppressed each turn;
            /// wasResolved is reset only by PB and WB.
            /// </summary>
            bool hadSpecialResult;
            bool isPending;
            bool wasResolved;
            bool wasFlagged;
            bool suppressed;
            bool extended;
            bool trackedTurn;
            OCD trackedPlayer;
            int turnCount;
            bool trackedStartedFirst;

            public UEE(TEE picker, WEE announcer)
            {
                this.picker = picker;
                this.announcer = announcer;
            }

            public void Dispose() { }

            /// <summary>
            /// Once set, NB makes VEE.ND return null until WB clears it.
            /// </summary>
            public bool NB { get; private set; }

            /// <summary>
            /// Checks ownership before incrementing turnCount, so trackedStartedFirst is set only
            /// when the tracked player gets the first turn after a reset, while turnCount is still
            /// 0.
            /// </summary>
            public void OB(OCD player)
            {
                trackedTurn = player == trackedPlayer;
                if (trackedTurn && turnCount == 0) trackedStartedFirst = true;
                
                ++turnCount;
                hadSpecialResult = false;
                isPending = false;
                wasFlagged = false;
                suppressed = false;
            }

            /// <summary>
            /// Leaves wasResolved false until QB runs, which sends AddOpponentLines into its
            /// !wasResolved branch.
            /// </summary>
            public void PB()
            {
                isPending = true;
                wasResolved = false;
            }

            /// <summary>
            /// Records hadSpecialResult only for a KE result on a turn the tracked player does not
            /// own, and only once per turn, since OB clears it.
            /// </summary>
            public void QB(HED result)
            {
                isPending = false;
                wasResolved = true;
                if (trackedTurn) return;
                if (hadSpecialResult || suppressed) return;
                if (result == HED.KE) hadSpecialResult = true;
            }

            public void RB() => wasFlagged = true;

            public void SB() => NB = true;
            public void TB() => NB = true;
            /// <summary>
            /// OB and VB compare against trackedPlayer with ==, and WB leaves it unchanged.
            /// </summary>
            public void UB(OCD player) => trackedPlayer = player;

            /// <summary>
            /// Routes by the player passed here, not by whose turn it is. An untracked player's
            /// call during a tracked turn therefore reaches AddOpponentLines with trackedTurn true.
            /// </summary>
            public void VB(OCD player, Vector3 position, Vector3 velocity, Vector3? impulse, Vector3 landing)
            {
                if (player == trackedPlayer) AddTrackedLines(position, velocity, impulse, landing);
                else AddOpponentLines();
            }

            /// <summary>
            /// Empties the picker and resets every counter and flag except trackedPlayer.
            /// </summary>
            public void WB()
            {
                picker.EB();
                
                turnCount = 0;
                hadSpecialResult = false;
                isPending = false;
                wasResolved = false;
                wasFlagged = false;
                suppressed = false;
                extended = false;
                NB = false;
                trackedTurn = false;
                trackedStartedFirst = false;
            }

            public void XB() => NB = true;
            public void YB() => NB = true;

            bool NotTrackedTurn => !trackedTurn;

            /// <summary>
            /// Tests the branches in order, and at most one of them runs. For example, with
            /// turnCount 16, wasResolved true, an untracked turn and no special result, the earlier
            /// tests fail and the last branch sends SU and adds six lines. The trackedTurn branch
            /// is reached only after QB; if neither of its inner tests matches, it adds nothing and
            /// does not fall through.
            /// </summary>
            void AddOpponentLines()
            {
                // trackedStartedFirst with turnCount 1 means only the tracked player's opening
                // turn has begun.
                bool afterTrackedStart = trackedStartedFirst && turnCount == 1;
                bool beforeFirstTurn = turnCount == 0;

                if (afterTrackedStart)
                {
                    picker.DB(0.6f, Line52);
                    picker.DB(0.6f, Line60);
                    picker.DB(0.6f, Line13);
                    picker.DB(0.7f, Line18);
                    picker.DB(0.6f, Line45);
                }
                else if (beforeFirstTurn)
                {
                    picker.DB(0.6f, Line43);
                    picker.DB(0.7f, Line24);
                    picker.DB(0.6f, Line13);
                    picker.DB(0.7f, Line18);
                    picker.DB(0.6f, Line45);
                }
                else if (extended)
                {
                    picker.DB(0.2f, Line20);
                    picker.DB(0.5f, Line58);
                    picker.DB(0.5f, Line59);
                }
                else if (!wasResolved)
                {
                    picker.DB(1, Line31);
                    picker.DB(0.7f, Line53);
                    picker.DB(0.5f, Line19);
                }
                else if (trackedTurn)
                {
                    if (turnCount > 15)
                    {
                        announcer.SU();
                        picker.DB(0.7f, Line4);
                    }
                    else if (wasFlagged && !isPending)
                    {
                        picker.DB(0.6f, Line23);
                        picker.DB(1, Line37);
                        picker.DB(1, Line38);
                        picker.DB(1, Line39);
                    }
                }
                else if (hadSpecialResult)
                {
                    picker.DB(1, Line2);
                    picker.DB(1, Line30);
                    picker.DB(1, Line47);
                }
                else if (turnCount > 15)
                {
                    announcer.SU();
                    picker.DB(0.7f, Line4);
                    picker.DB(0.7f, Line21);
                    picker.DB(0.7f, Line23);
                    picker.DB(0.1f, Line54);
                    picker.DB(0.6f, Line56);
                    picker.DB(0.5f, Line57);
                }
            }

            /// <summary>
            /// Returns early in the opening case, the not-tracked-turn case and the long-game case.
            /// Otherwise it adds lines based on the shot, then a fixed list.
            /// </summary>
            void AddTrackedLines(Vector3 position, Vector3 velocity, Vector3? impulse, Vector3 landing)
            {
                if (trackedStartedFirst && turnCount == 1)
                {
                    announcer.RU();
                    picker.DB(1, Line3);
                    picker.DB(0.6f, Line15);
                    picker.DB(0.6f, Line16);
                    picker.DB(0.6f, Line17);
                    picker.DB(0.6f, Line25);
                    picker.DB(0.6f, Line29);
                    picker.DB(0.6f, Line44);
                    picker.DB(0.6f, Line61);
                    return;
                }
                
                // Reached when the tracked player acts during another player's turn; only a
                // landing with z below -4.496 adds a line.
                if (NotTrackedTurn)
                {
                    if (landing.z < -4.496f) picker.DB(1, Line28);
                    return;
                }
                
                // From the 16th turn on, sends TU and adds three lines; from the 26th turn, it
                // adds three more.
                if (turnCount > 15)
                {
                    announcer.TU();
                    picker.DB(1, Line27);
                    picker.DB(1, Line10);
                    picker.DB(1, Line35);
                    if (turnCount > 25)
                    {
                        picker.DB(0.8f, Line0);
                        picker.DB(0.4f, Line1);
                        picker.DB(0.5f, Line32);
                    }
                    return;
                }

                // followUp keeps its last assignment. A deep landing sets OnDeepShot, but a
                // qualifying impulse replaces it with OnHighShot or OnFastShot while Line22 stays
                // added. It stays null when no test matches.
                Action followUp = null;
                if (landing.z > 4.1959996f)
                {
                    followUp = OnDeepShot;
                    picker.DB(0.7f, Line22);
                }
                
                if (velocity != Vector3.zero)
                {
                    Vector3 flat = ZJ.IB(velocity, 0f);
                    float distance = flat.magnitude;
                    if (distance > 6.0f)
                    {
                        picker.DB(0.7f, Line40);
                        picker.DB(0.3f, Line42);
                    }
                }

                if (impulse != null)
                {
                    Vector3 flat = ZJ.IB(impulse.Value, 0f);
                    var distance = flat.magnitude;
                    // The high branch takes priority over the fast one. An impulse of magnitude 35
                    // with position.y 4 takes the first branch, 35 with y 3 takes the second, and
                    // 20 with y 3 takes neither.
                    if (distance > 15 && position.y > 3.5f)
                    {
                        picker.DB(1, Line6);
                        picker.DB(1, Line48);
                        followUp = OnHighShot;
                    }
                    else if (distance > 30)
                    {
                        picker.DB(0.7f, Line46);
                        picker.DB(0.2f, Line8);
                        picker.DB(0.4f, Line42);
                        picker.DB(0.05f, Line55);
                        followUp = OnFastShot;
                    }
                }
                
                // ZF.BB receives followUp even when it is null.
                ZF.BB(followUp);
                
                // Every call that gets this far adds these entries, alongside any shot-based
                // lines.
                picker.DB(0.1f, Line5);
                picker.DB(0.05f, Line7);
                picker.DB(0.05f, Line9);
                picker.DB(0.1f, Line11);
                picker.DB(0.3f, Line12);
                picker.DB(0.05f, Line14);
                picker.DB(0.5f, Line15);
                picker.DB(0.5f, Line17);
                picker.DB(0.5f, Line26);
                picker.DB(0.05f, Line32);
                picker.DB(0.5f, Line33);
                picker.DB(0.1f, Line34);
                picker.DB(0.5f, Line36);
                picker.DB(0.6f, Line41);
                picker.DB(0.6f, Line44);
                picker.DB(0.2f, Line49);
                picker.DB(0.6f, Line50);
                picker.DB(0.6f, Line51);
            }

            void OnDeepShot() => announcer.UU();
            void OnHighShot() => announcer.WU();
            void OnFastShot() => announcer.VU();
       }
    }
}
