/*
 * Holds a group of players (BDB) and a two-player pairing (CDB), each built either from a
 * serialized record (MVD or PVD), whose EB values DDB.EB turns back into OLC players, or directly
 * from players with flags derived from them. BC and NB write the same fields back, storing each
 * player's PB, so a record round-trips through the matching constructor. BDB ranks its players
 * with chained string sorts, while CDB picks out its SB player or its non-QB player.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BDB
    {
        public BDB(DDB resolver, MVD data)
        {
            this.VB = data.BB;

            this.WB = data.CB;

            this.XB = data.DB;

            this.YB = resolver.EB(data.EB);
        }

        public BDB(Int32 index, OLC[] players)
        {
            this.XB = index;

            this.YB = players;

            // WB is set when any player has TB and VB when any has RB; an empty array gives false
            // for both.
            this.WB = players.Any(bs => bs.TB);
            this.VB = players.Any(bs => bs.RB);
        }

        public Boolean VB { get; private set; }

        public Boolean WB { get; private set; }

        public Int32 XB { get; private set; }

        public OLC[] YB { get; private set; }

        public OLC ZB()
        {
            foreach (OLC p in this.YB)
            {
                // Returns the first player, in array order, whose QB is false; throws when every
                // player has QB set, including when the group is empty.
                if (p.QB == false) return p;
            }
            throw new InvalidOperationException("The group did not contain a winner!");
        }

        public void AC()
        {
            // Ranks by EC and calls WB(0) on every player except the top-ranked one.
            BK.AB(this.EC().Skip(1), bs => bs.WB(0));
        }

        public MVD BC()
        {
            return new MVD
            {
                BB = this.VB
            ,
                CB = this.WB
            ,
                DB = this.XB
            ,
                EB = this.YB.Select(p => p.PB).ToArray()
            };
        }

        public void CC()
        {
            // Sorts by PB text padded to three digits, which matches numeric descending order for
            // values 0 to 999: 12 becomes "012" and sorts before 7 as "007".
            this.YB = this.YB.OrderByDescending(bs => bs.PB.ToString("000")).ToArray();
        }

        public IEnumerable<OLC> DC(Boolean rankByEC = false)
        {
            // Same keys as EC except the last tie-break: descending puts players without TB ("1")
            // ahead of TB players ("0"), the reverse of EC.
            return rankByEC ? this.EC() : this.YB.OrderByDescending(bs => bs.VB.MB.ToString("0000"))
                .ThenBy(bs => bs.VB.JB.ToString("0000"))
                    .ThenByDescending(bs => bs.VB.IB.ToString("0000"))
                        .ThenBy(bs => bs.VB.HB.ToString("0000"))
                            .ThenByDescending(bs => bs.VB.LB.ToString("0000"))
                                .ThenByDescending(bs => bs.TB ? "0" : "1");
        }

        public IEnumerable<OLC> EC()
        {
            // Sorts by MB descending, JB ascending, IB descending, HB ascending, then LB
            // descending, each padded to four digits so text order follows numeric order, and
            // finally TB players first.
            return this.YB.OrderByDescending(bs => bs.VB.MB.ToString("0000"))
                .ThenBy(bs => bs.VB.JB.ToString("0000"))
                    .ThenByDescending(bs => bs.VB.IB.ToString("0000"))
                        .ThenBy(bs => bs.VB.HB.ToString("0000"))
                            .ThenByDescending(bs => bs.VB.LB.ToString("0000"))
                                .ThenBy(bs => bs.TB ? "0" : "1");
        }
    }

    public sealed class CDB
    {
        public CDB(DDB resolver, PVD data)
        {
            this.GB = data.BB;

            this.HB = data.CB;

            this.IB = data.DB;

            this.KB = resolver.EB(data.EB);

            // JB is the opponent of the TB player: the first player unless that one has TB, in
            // which case the second.
            if (this.HB) this.JB = this.KB[0].TB ? this.KB[1] : this.KB[0];
        }

        public CDB(Int32 index, OLC first, OLC second)
        {
            this.IB = index;

            this.KB = new[] { first, second };

            this.HB = first.TB || second.TB;
            this.GB = first.SB || second.SB;

            if (this.HB) this.JB = first.TB ? second : first;
        }

        public Boolean GB { get; private set; }

        public Boolean HB { get; private set; }

        public Int32 IB { get; private set; }

        public OLC JB { get; private set; }

        public OLC[] KB { get; private set; }

        public OLC LB()
        {
            // With both players SB, Random.Range(0, 2) picks index 0 or 1, since its integer
            // maximum is exclusive; otherwise the single SB player is returned, and with none the
            // method throws.
            if (this.KB[0].SB && this.KB[1].SB)
            {
                return this.KB[UnityEngine.Random.Range(0, 2)];
            }

            if (this.KB[0].SB)
            {
                return this.KB[0];
            }

            if (this.KB[1].SB)
            {
                return this.KB[1];
            }

            throw new InvalidOperationException("None of the players is padding players.");
        }

        public OLC MB()
        {
            if (this.KB[0].QB && this.KB[1].QB)
            {
                throw new InvalidOperationException("Both players are beaten - there is no winner!");
            }

            // Returns the player without QB; if neither has QB, the first player is returned.
            return this.KB[0].QB ? this.KB[1] : this.KB[0];
        }

        public PVD NB()
        {
            return new PVD
            {
                BB = this.GB
            ,
                CB = this.HB
            ,
                DB = this.IB
            ,
                EB = this.KB.Select(p => p.PB).ToArray()
            };
        }
    }
}
