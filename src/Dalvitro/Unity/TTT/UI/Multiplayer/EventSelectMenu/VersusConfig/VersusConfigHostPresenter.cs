namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.VersusConfig
{
    using Models.Domain;
    using Models.Multiplayer;
    using Dalvitro.Unity.TTT.Multiplayer.Domain;
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Ui;
    using System;

    /// <summary>
    /// Class VersusConfigHostPresenter.
    /// </summary>
    public class VersusConfigHostPresenter : Presenter<IVersusConfigHostPresentable>
    {
        private readonly IMultiplayerHost player1;
        private readonly IPlayer player2;
        private readonly Action onMinis;
        private readonly Action<VsConfigData> onPlay;

        /// <summary>
        /// Initializes a new instance of the <see cref="VersusConfigHostPresenter"/> class.
        /// </summary>
        /// <param name="player1">The host.</param>
        /// <param name="player2">The guest.</param>
        /// <param name="onMinis">The on minis.</param>
        /// <param name="onPlay">The on play.</param>
        public VersusConfigHostPresenter(IMultiplayerHost player1, IPlayer player2, Action onMinis, Action<VsConfigData> onPlay)
            : base(true)
        {
            this.player1 = player1;
            this.player2 = player2;
            this.onMinis = onMinis;
            this.onPlay = onPlay;
        }

        /// <summary>
        /// Gets the screen data.
        /// </summary>
        /// <value>The screen data.</value>
        public IEventSelectGuestScreenData ScreenData =>
            new VersusConfigScreenData(player1.LastArenaId, player1.LastBatId, player1.LastBestOf);

        /// <summary>
        /// Arenas the changed.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public void ArenaChanged(byte? id)
        {
            // Unchanged ids are ignored so the view is not told to refresh for a repeated value.
            if (player1.LastArenaId == id)
            {
                return;
            }

            player1.LastArenaId = id;
            View.UpdateArena();
        }

        /// <summary>
        /// Bats the changed.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public void BatChanged(byte id)
        {
            if (player1.LastBatId == id)
            {
                return;
            }

            player1.LastBatId = id;
            View.UpdateBat(id);
        }

        /// <summary>
        /// Bests the of changed.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public void BestOfChanged(byte id)
        {
            if (player1.LastBestOf == id)
            {
                return;
            }

            // Unlike the arena and bat handlers, no view update is made for a best-of change.
            player1.LastBestOf = id;
        }

        /// <summary>
        /// Called when [minis].
        /// </summary>
        public void OnMinis()
        {
            View.DisableInput();
            // The screen animates out before the callback, and AutoDisposeIfRequired runs first so
            // this presenter is torn down before the next screen starts.
            Chains.Start.With(View.AnimateOut).Then(() =>
                {
                    AutoDisposeIfRequired();
                    onMinis();
                })
                .Run();
        }

        /// <summary>
        /// Called when [play].
        /// </summary>
        public void OnPlay()
        {
            View.DisableInput();

            // A null arena is passed through unchanged; only a chosen arena is clamped by
            // Capabilities.LimitArenaId.
            byte? arenaId = player1.LastArenaId == null
                ? null
                : (byte?)Capabilities.LimitArenaId(player1.LastArenaId.Value);
            var batId = ValidatedBat();
            // The clamped values are written back so the next screen data starts from what was
            // actually played.
            player1.LastArenaId = arenaId;
            player1.LastBatId = batId;

            onPlay(new VsConfigData(arenaId, batId, player1.LastBestOf));
        }

        /// <summary>
        /// Validateds the bat.
        /// </summary>
        /// <returns>System.Byte.</returns>
        private byte ValidatedBat()
        {
            var bat = player1.LastBatId;
            var bestBat = System.Math.Min(player1.BestBatId, player2.BestBatId);

            // A bat above what both players have unlocked drops to the shared best bat; with
            // chosen bat 5 and best bats 3 and 4 the result is 3.
            return bat > bestBat ? bestBat : bat;
        }
    }
}
