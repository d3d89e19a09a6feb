/*
 * Immutable pairing of a Unity position with a DateTime, both fixed by the constructor.
 */
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class IDE
    {
        public readonly UnityEngine.Vector3 AB;
        public readonly DateTime BB;
        public IDE(UnityEngine.Vector3 position, DateTime time) { AB = position; BB = time; }
    }
}
