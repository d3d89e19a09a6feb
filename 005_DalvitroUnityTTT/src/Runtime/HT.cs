using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Multiplayer choices kept in storage: arena, bat, and best-of count.
    /// </summary>
    public sealed class HT : IDisposable
    {
        private readonly DPB arena;
        private readonly BT bat;
        private readonly BT bestOf;

        public HT(IKeyValueStore storage)
        {
            // The arena uses -1 to mean no choice, so it needs a wider type than the byte-based
            // BT.
            arena = new DPB("Multiplayer.Arena", -1, storage);
            bat = new BT("Multiplayer.Bat", 0, storage);
            bestOf = new BT("Multiplayer.BestOf", 3, storage);
        }

        public byte? DB
        {
            get
            {
                // -1 maps to null; any other value is cast to byte and truncated if it lies
                // outside 0–255.
                if (arena.JB == -1) return null;
                return (byte)arena.JB;
            }
            set
            {
                // Assigning null stores -1.
                arena.JB = value ?? -1;
            }
        }

        public byte EB
        {
            get { return bat.JB; }
            set { bat.JB = value; }
        }

        public byte FB
        {
            get { return bestOf.JB; }
            set { bestOf.JB = value; }
        }

        public void Dispose()
        {
        }
    }
}
