using System;
using Lanrimex.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A <see cref="BIE" /> of the fighting table to the device client.
    /// </summary>
    public sealed class DIE : CIE<SGE>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DIE"/> class.
        /// </summary>
        /// <param name="actor">The actor associated with the instance.</param>
        /// <param name="context">The context of the game.</param>
        /// <param name="dataStore">Provides an entry point to the game data store.</param>
        /// <param name="deviceData">The facade to the data required for the device.</param>
        /// <param name="deviceClient">The device client of the game.</param>
        /// <param name="playerOneClient">The facade to the player 1 client.</param>
        /// <param name="onResetRequested">The device client reset request.</param>
        public DIE(RC actor, XIB context, GJB dataStore, WIE deviceData, XIE deviceClient, JJB playerOneClient, Action onResetRequested)
            : base(actor, context, dataStore, deviceData, deviceClient, playerOneClient, onResetRequested)
        {
        }
    }
}
