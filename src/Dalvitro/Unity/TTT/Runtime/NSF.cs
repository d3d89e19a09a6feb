/*
 * Builds a stats list and progress text from a FIB collection. The constructor adds the entries at
 * indices 0 through 36, once each, in a fixed order. It adds index 37 only when its NB is
 * EIB.DIB.BB, then adds ten more by id. HB therefore ends with 47 or 48 entries.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NSF
    {
        public int GB { get; private set; }

        public List<OSF> HB { get; private set; }

        public string IB { get; private set; }

        public string JB { get; private set; }

        public uint KB { get; private set; }

        public OSF LB { get; private set; }

        public NSF(
            FIB i
            , ushort n
            , [NotNull] string o
            , KFB p
            , uint q
            , ushort r
        )
        {
            var nextLevel = p.CB(q);

            // Example: if the next level's CB is 12500 and q is 10000, IB becomes 2,500 in the
            // current culture's N0 format.
            var remaining = nextLevel.CB - q;

            IB = remaining.ToString("N0");
            KB = q;

            HB = new List<OSF>();
            JB = o;

            AddStat(i[0]);
            AddStat(i[9]);
            AddStat(i[34]);
            AddStat(i[36]);
            AddStat(i[35]);
            AddStat(i[27]);
            AddStat(i[16]);
            AddStat(i[2]);
            AddStat(i[13]);
            AddStat(i[11]);
            AddStat(i[32]);
            AddStat(i[28]);
            AddStat(i[19]);
            AddStat(i[33]);
            AddStat(i[14]);
            AddStat(i[24]);
            AddStat(i[15]);
            AddStat(i[26]);
            AddStat(i[29]);
            AddStat(i[5]);
            AddStat(i[4]);
            AddStat(i[25]);
            AddStat(i[8]);
            AddStat(i[31]);
            AddStat(i[17]);
            AddStat(i[12]);
            AddStat(i[18]);
            AddStat(i[23]);
            AddStat(i[1]);
            AddStat(i[20]);
            AddStat(i[22]);
            AddStat(i[6]);
            AddStat(i[3]);
            AddStat(i[21]);
            AddStat(i[30]);
            AddStat(i[7]);
            AddStat(i[10]);

            var hat = i[37];

            if (hat.NB == EIB.DIB.BB)
            {
                AddStat(hat);
            }

            // Ids 32 to 41 use the id-only overload rather than entries from i.
            for (ushort id = 32; id < 42; id++)
            {
                AddStat(id);
            }

            // LB takes the entry at index n and is kept apart from HB.
            var current = i[n];

            GB = r;
            LB = new OSF(
                current.IB,
                current
            );
        }

        /// <summary>
        /// Both overloads append in call order, and that order fixes the order of HB.
        /// </summary>
        private void AddStat(ushort id)
        {
            var stat = new OSF(id);

            HB.Add(stat);
        }

        private void AddStat(EIB skin)
        {
            var stat = new OSF(
                skin.IB,
                skin
            );

            HB.Add(stat);
        }
    }
}
