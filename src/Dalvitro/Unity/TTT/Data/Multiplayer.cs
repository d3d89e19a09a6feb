/*
 * Exposes three multiplayer settings: the arena, the last bat and the best-of count. Each is
 * backed by a datum in the given store under a fixed key with its own default, and the best-of
 * default is 3.
 */
using Dalvitro.Unity.TTT.Data.Datums;
using System;

namespace Dalvitro.Unity.TTT.Data
{
    public class Multiplayer : IDisposable
    {
        private readonly IntDatum arena;
        private readonly ByteDatum bat;
        private readonly ByteDatum bestOf;

        public Multiplayer(IDataStore store)
        {
            arena = new IntDatum("Multiplayer.Arena", -1, store);
            bat = new ByteDatum("Multiplayer.Bat", 0, store);
            bestOf = new ByteDatum("Multiplayer.BestOf", 3, store);
        }

        public byte? Arena
        {
            // -1 stands for no arena, so setting null stores -1, and a stored 4 reads back as 4.
            get { return arena.Value == -1 ? (byte?)null : (byte)arena.Value; }
            set { arena.Value = value ?? -1; }
        }

        public byte LastBat
        {
            get { return bat.Value; }
            set { bat.Value = value; }
        }

        public byte BestOf
        {
            get { return bestOf.Value; }
            set { bestOf.Value = value; }
        }

        public void Dispose()
        {
        }
    }
}
