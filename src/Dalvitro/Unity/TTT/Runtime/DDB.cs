/*
 * Builds one OLC per QVD when constructed and looks players up by comparing each OLC's PB with a
 * requested id. The list is filled once in the constructor, and every lookup scans it in order.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    // ReSharper disable once InconsistentNaming
    public sealed class DDB
    {
        private IList<OLC> players;

        public DDB(IEnumerable<QVD> playerData)
        {
            CB = playerData.Select(new Func<QVD, OLC>(CreatePlayer)).ToList<OLC>();
        }

        public IList<OLC> CB
        {
            get { return players; }
            private set
            {
                players = value;
            }
        }

        /// <summary>
        /// This is a linear search. When several players share a PB value, the first one in list
        /// order is returned. An unknown id throws instead of returning null.
        /// </summary>
        public OLC this[int playerId]
        {
            get
            {
                foreach (OLC player in CB)
                {
                    if (player.PB == playerId)
                    {
                        return player;
                    }
                }
                throw new InvalidOperationException("Could not find player with id: " + playerId);
            }
        }

        /// <summary>
        /// The ids keep their order, and each one goes through the indexer, so a single unknown id
        /// makes the whole call throw.
        /// </summary>
        public OLC[] EB(IEnumerable<int> playerIds)
        {
            return playerIds.Select(new Func<int, OLC>(GetPlayer)).ToArray<OLC>();
        }

        private static OLC CreatePlayer(QVD data)
        {
            return new OLC(data);
        }

        private OLC GetPlayer(int playerId)
        {
            return this[playerId];
        }
    }
}
