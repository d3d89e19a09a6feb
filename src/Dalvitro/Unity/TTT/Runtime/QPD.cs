/*
 * Holds the data for one animation: emote index DB, card type EB and localisation index FB, each
 * set only by the constructor.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QPD
    {
        public QPD(byte emoteIndex, RuntimeMemoryCleaner cardType, ushort localisationIndex)
        {
            DB = emoteIndex;
            EB = cardType;
            FB = localisationIndex;
        }

        public byte DB { get; private set; }
        public RuntimeMemoryCleaner EB { get; private set; }
        public ushort FB { get; private set; }
    }
}
