using System;
using Lanrimex.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Represents a <see cref="BIE" /> of a table to the device client.
    /// </summary>
    /// <typeparam name="A">The type of the data facade of the table.</typeparam>
    public abstract class CIE<A> : EN, BIE, IDisposable
    {
        private readonly XIB _context;
        private readonly Action _onResetRequested;
        private readonly WIE _deviceData;
        private readonly XIE _deviceClient;
        private readonly JJB _playerOneClient;
        private readonly GJB _dataStore;
        private XHE _tableClient;
        private FIE _deviceSession;
        /// <summary>
        /// The facade to the data required for the table.
        /// </summary>
        protected A OE;
        /// <summary>
        /// Initializes a new instance of the <see cref="CIE{A}"/> class.
        /// </summary>
        /// <param name="actor">The actor associated with the instance.</param>
        /// <param name="context">The context of the game.</param>
        /// <param name="dataStore">Provides an entry point to the game data store.</param>
        /// <param name="deviceData">The facade to the data required for the device.</param>
        /// <param name="deviceClient">The device client of the game.</param>
        /// <param name="playerOneClient">The facade to the player 1 client.</param>
        /// <param name="onResetRequested">The device client reset request.</param>
        protected CIE(RC actor, XIB context, GJB dataStore, WIE deviceData, XIE deviceClient, JJB playerOneClient, Action onResetRequested)
            : base(actor)
        {
            _context = context;
            _dataStore = dataStore;
            _deviceData = deviceData;
            _deviceClient = deviceClient;
            _playerOneClient = playerOneClient;
            _onResetRequested = onResetRequested;
        }
        /// <inheritdoc />
        public void MN(int value)
        {
        }
        /// <inheritdoc />
        public void NN()
        {
            // Starts the table client and device session created in TL, so TL must run before
            // this.
            GQB.EB("Glass Table");
            _tableClient.CM();
            _deviceSession.CM();
        }
        /// <inheritdoc />
        public void TL()
        {
            // Both clients are rebuilt on every TL call, and ON runs last so subclasses see them
            // already set up.
            _tableClient = new XHE(this, _deviceData.GB, _deviceData.NB);
            _deviceSession = new FIE(this, _deviceClient);
            ON();
        }
        /// <summary>
        /// Initializes the table.
        /// </summary>
        protected virtual void ON()
        {
        }
        /// <inheritdoc />
        public void MK()
        {
        }
    }
}
