namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.VersusConfig
{
    using Models.Domain;
    using Dalvitro.Unity.TTT.Multiplayer;

    /// <summary>
    /// Class VersusConfigGuestVM.
    /// </summary>
    public class VersusConfigGuestVM
    {
        private readonly IPlayer p1Player;

        private readonly IPlayer p2Player;

        private int arena;

        /// <summary>
        /// The bat
        /// </summary>
        private int bat;

        /// <summary>
        /// The bat identifier
        /// </summary>
        private int? batId;

        /// <summary>
        /// The best of
        /// </summary>
        private byte bestOf;

        /// <summary>
        /// The is first arena update
        /// </summary>
        private bool isFirstArenaUpdate = true;

        /// <summary>
        /// The is first bat update
        /// </summary>
        private bool isFirstBatUpdate = true;

        /// <summary>
        /// The is first best of update
        /// </summary>
        private bool isFirstBestOfUpdate = true;

        private byte p1BatIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="VersusConfigGuestVM" /> class.
        /// </summary>
        /// <param name="p1Player">The p1 player.</param>
        /// <param name="p2Player">The p2 player.</param>
        /// <param name="connectionType">Type of the connection.</param>
        /// <param name="maxArenaId">The maximum arena identifier.</param>
        public VersusConfigGuestVM(IPlayer p1Player, IPlayer p2Player,
            ConnectionTypes connectionType, int maxArenaId)
        {
            this.p1Player = p1Player;
            this.p2Player = p2Player;
            P1Name = p1Player.Name;
            P2Name = p2Player.Name;
            MaxArenaId = maxArenaId;

            if (connectionType == ConnectionTypes.Online)
            {
                DisplayBestOf = true;
            }

            // Online connections show the best-of control, so the label and arena slider sit
            // higher to leave room for it.
            SliderLabel = connectionType == ConnectionTypes.Online
                ? new SPoint(234, 75)
                : new SPoint(234, 94);
            SliderArenaSlider = connectionType == ConnectionTypes.Online
                ? new SPoint(70, 104)
                : new SPoint(70, 134);
        }

        /// <summary>
        /// Gets the rules lock state.
        /// </summary>
        /// <value>The rules lock state.</value>
        public float AlphaLockedValue => !CanPlayWith(p1BatIndex) ? .2f : 1;

        /// <summary>
        /// Gets a value indicating whether [display best of].
        /// </summary>
        /// <value><c>true</c> if [display best of]; otherwise, <c>false</c>.</value>
        public bool DisplayBestOf { get; private set; }

        /// <summary>
        /// Gets the maximum arena identifier.
        /// </summary>
        /// <value>The maximum arena identifier.</value>
        public int MaxArenaId { get; private set; }

        /// <summary>
        /// Gets the name of the p1.
        /// </summary>
        /// <value>The name of the p1.</value>
        public string P1Name { get; private set; }

        /// <summary>
        /// Gets the name of the p2.
        /// </summary>
        /// <value>The name of the p2.</value>
        public string P2Name { get; private set; }

        /// <summary>
        /// Gets a value indicating whether [play arena sound].
        /// </summary>
        /// <value><c>true</c> if [play arena sound]; otherwise, <c>false</c>.</value>
        public bool PlayArenaSound
        {
            get
            {
                // The getter has a side effect: the first read returns false and clears the flag,
                // so the initial value shown on open plays no sound and every later read returns
                // true. Reading it anywhere else swallows that first silent update.
                if (isFirstArenaUpdate != true)
                {
                    return true;
                }

                isFirstArenaUpdate = false;
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [play bat sound].
        /// </summary>
        /// <value><c>true</c> if [play bat sound]; otherwise, <c>false</c>.</value>
        public bool PlayBatSound
        {
            get
            {
                if (isFirstBatUpdate != true)
                {
                    return true;
                }

                isFirstBatUpdate = false;
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [play best of sound].
        /// </summary>
        /// <value><c>true</c> if [play best of sound]; otherwise, <c>false</c>.</value>
        public bool PlayBestOfSound
        {
            get
            {
                if (isFirstBestOfUpdate != true)
                {
                    return true;
                }

                isFirstBestOfUpdate = false;
                return false;
            }
        }

        /// <summary>
        /// Gets the slider arena slider position.
        /// </summary>
        /// <value>The slider arena slider.</value>
        public SPoint SliderArenaSlider { get; private set; }

        /// <summary>
        /// Gets the slider label.
        /// </summary>
        /// <value>The slider label.</value>
        public SPoint SliderLabel { get; private set; }

        /// <summary>
        /// Determines whether this instance [can play with] the specified bat.
        /// </summary>
        /// <param name="bat">The bat.</param>
        /// <returns><c>true</c> if this instance [can play with] the specified bat; otherwise, <c>false</c>.</returns>
        public bool CanPlayWith(byte bat)
        {
            // A bat is usable only if both players have unlocked it, so the limit is the lower of
            // the two best bat ids; with best bats 4 and 2, bats 0 to 2 pass.
            var bestBat = System.Math.Min(p1Player.BestBatId, p2Player.BestBatId);
            return bat <= bestBat;
        }

        /// <summary>
        /// Gets the arena slider value.
        /// </summary>
        /// <param name="arena">The arena.</param>
        /// <returns>System.Int32.</returns>
        public int GetArenaSliderValue(byte? arena)
        {
            // A null arena is stored as -1, so no arena selected compares unequal to every real
            // arena id in UpdateArenaSelection.
            this.arena = arena ?? -1;
            return this.arena;
        }

        /// <summary>
        /// Gets the bat slider value.
        /// </summary>
        /// <param name="bat">The bat.</param>
        /// <returns>System.Single.</returns>
        public float GetBatSliderValue(byte bat)
        {
            // Records the bat as current; UpdateBat tracks its own value separately in batId.
            this.bat = bat;
            return this.bat;
        }

        /// <summary>
        /// Gets the index of the best of.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>System.Byte.</returns>
        public byte GetBestOfIndex(byte value)
        {
            // Stores the value so UpdateBestOf can compare against it. Maps 3 to index 1 and 5 to
            // index 2; any other value, including 1, maps to 0.
            bestOf = value;
            switch (value)
            {
                case 3:
                    return 1;
                case 5:
                    return 2;
            }

            return 0;
        }

        /// <summary>
        /// Gets the P1 pad lock state.
        /// </summary>
        /// <param name="newBatId">The new bat identifier.</param>
        /// <returns>PadlockState.</returns>
        public VersusConfigHostVM.PadlockState P1PadLockState(byte newBatId)
        {
            // Recording the bat here is what AlphaLockedValue reads, so this must be called
            // whenever the first player's bat changes.
            p1BatIndex = newBatId;

            if (newBatId > p1Player.BestBatId)
            {
                return VersusConfigHostVM.PadlockState.Locked;
            }

            return VersusConfigHostVM.PadlockState.Unlocked;
        }

        /// <summary>
        /// Gets the P2 pad lock state.
        /// </summary>
        /// <param name="newBatId">The new bat identifier.</param>
        /// <returns>PadlockState.</returns>
        public VersusConfigHostVM.PadlockState P2PadLockState(byte newBatId)
        {
            // Locked only by the second player's own unlocks, unlike CanPlayWith, which uses both
            // players.
            if (newBatId > p2Player.BestBatId)
            {
                return VersusConfigHostVM.PadlockState.Locked;
            }

            return VersusConfigHostVM.PadlockState.Unlocked;
        }

        /// <summary>
        /// Updates the arena selection.
        /// </summary>
        /// <param name="arena">The arena.</param>
        /// <returns><c>true</c> if the arena differs from the current one, <c>false</c> otherwise</returns>
        public bool UpdateArenaSelection(byte? arena)
        {
            // Compares against the arena last stored by GetArenaSliderValue without updating it,
            // so repeated calls return the same answer until that method runs.
            var temp = arena ?? -1;
            return this.arena != temp;
        }

        /// <summary>
        /// Updates the bat.
        /// </summary>
        /// <param name="bat">The bat.</param>
        /// <returns><c>true</c> if the bat changed, <c>false</c> otherwise</returns>
        public bool UpdateBat(byte bat)
        {
            // Returns true on the first call because batId starts null, even if the bat is 0.
            if (batId != null && batId == bat)
            {
                batId = bat;
                return false;
            }

            batId = bat;
            return true;
        }

        /// <summary>
        /// Updates the best of.
        /// </summary>
        /// <param name="bestOf">The best of.</param>
        /// <returns><c>true</c> if the best of differs from the current one, <c>false</c> otherwise</returns>
        public bool UpdateBestOf(byte bestOf)
        {
            // Does not store the new value; GetBestOfIndex does.
            return this.bestOf != bestOf;
        }
    }
}
