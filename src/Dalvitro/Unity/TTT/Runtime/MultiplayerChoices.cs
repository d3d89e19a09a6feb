/*
 * Persists three multiplayer choices through observables backed by IKeyValueStore. Each choice is
 * saved on change under its own key. Arena maps its stored -1 to null, bat defaults to 0, and
 * best-of defaults to 3.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MultiplayerChoices : IDisposable
    {
        private readonly ObservableInt arena;
        private readonly ObservableByte bat;
        private readonly ObservableByte bestOf;

        public MultiplayerChoices(IKeyValueStore storage)
        {
            // The arena uses -1 to mean no choice, so it needs a wider type than the byte-based
            // ObservableByte.
            arena = new ObservableInt("Multiplayer.Arena", -1, storage);
            bat = new ObservableByte("Multiplayer.Bat", 0, storage);
            bestOf = new ObservableByte("Multiplayer.BestOf", 3, storage);
        }

        public byte? Arena
        {
            get
            {
                if (arena.Value == -1) return null;
                // Stored values from 0 to 255 come back as they are. The cast keeps only the low
                // byte, so a stored 300 reads as 44.
                return (byte)arena.Value;
            }
            set
            {
                arena.Value = value ?? -1;
            }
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
