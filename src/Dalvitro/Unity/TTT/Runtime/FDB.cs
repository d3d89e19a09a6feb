/*
 * Holds an id, a list of CDB pairs and, in FB, the pair whose HB is true. It can be built from an
 * RVD plus a DDB, or from an id and a flat player list taken two at a time. IB turns it back into
 * an RVD with the same BB and CB fields that the first constructor reads, with each pair converted
 * through NB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System.Collections.Generic;
    using System.Linq;
    using System;

    // ReSharper disable once InconsistentNaming
    public sealed class FDB
    {
        private int id;
        private CDB playerPair;
        private IList<CDB> pairs;

        public FDB(DDB players, RVD data)
        {
            EB = data.BB;

            GB = data.CB.Select(pairData => new CDB(players, pairData)).ToList<CDB>();

            // The loop has no break, so if several pairs have HB true, the last one is the one
            // left in FB.
            foreach (CDB pair in GB)
            {
                if (pair.HB)
                {
                    FB = pair;
                }
            }
            // Both constructors throw when no pair has HB true, so construction never finishes
            // with FB unset.
            if (FB == null)
            {
                throw new InvalidOperationException("Could not find pair with player in.");
            }
        }

        public FDB(int id, IList<OLC> players)
        {
            EB = id;
            GB = new List<CDB>();

            int? rId;
            rId = default(int?);

            // Players are paired in consecutive twos. For five players, Count / 2 is 2, which
            // gives pairs (0,1) and (2,3), and player 4 is left unpaired.
            for (int index = 0, playerIndex = 0; index < players.Count / 2; ++index, playerIndex += 2)
            {
                CDB pair = new CDB(index, players[playerIndex],
                        players[playerIndex + 1]);

                GB.Add(pair);

                // Like FB in the other constructor, rId ends on the last matching pair.
                if (pair.HB)
                {
                    rId = index;
                }
            }

            if (!rId.HasValue)
            {
                throw new InvalidOperationException("Could not find pair with player in.");
            }
            FB = GB[rId.Value];
        }

        public int EB
        {
            get { return id; }
            private set
            {
                id = value;
            }
        }
        public CDB FB
        {
            get { return playerPair; }
            set
            {
                playerPair = value;
            }
        }
        public IList<CDB> GB
        {
            get { return pairs; }
            private set
            {
                pairs = value;
            }
        }

        /// <summary>
        /// The result holds one OLC per pair, taken from each pair's MB, in pair order.
        /// </summary>
        public IList<OLC> HB()
        {
            List<OLC> playerlist = new List<OLC>();
            foreach (CDB pair in GB)
            {
                playerlist.Add(pair.MB());
            }

            return playerlist;
        }

        public RVD IB()
        {
            RVD data = new RVD();
            data.BB = EB;
            data.CB = GB.Select(new Func<CDB, PVD>(ToData)).ToArray<PVD>();

            return data;
        }

        private static PVD ToData(CDB pair)
        {
            return pair.NB();
        }
    }
}
