/*
 * Backs a host's versus-setup screen by seeding the arena and bat sliders and a best-of selector
 * from the host's last choices, and by checking which bats both players may use. The constructor
 * copies the player names and picks layout positions, and it shows the best-of selector only for
 * online connections. P1PadLockState records the host's current bat index, which AlphaLockedValue
 * later reads, so the lock check should run before the alpha is read. Slider values map back to
 * ids, and the arena slider uses -1 for no arena.
 */
using System;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.VersusConfig
{
    public class VersusConfigHostVM
    {

        public enum PadlockState
        {
            Locked,
            Unlocked,
        }

        public VersusConfigHostVM(IMultiplayerHost p1Player, IPlayer p2Player, ConnectionTypes connectionType, int maxArenaId)
        {
            this.p1Player = p1Player;
            this.p2Player = p2Player;
            P1Name = p1Player.Name;
            P2Name = p2Player.Name;
            MaxArenaId = maxArenaId;

            // Outside online matches DisplayBestOf stays false and InitialBestOfIndex stays 0.
            if (connectionType == ConnectionTypes.Online)
            {
                DisplayBestOf = true;
                // For example, a LastBestOf of 5 gives index 2, and any value other than 3 or 5
                // gives index 0.
                InitialBestOfIndex = GetInitialBestOfIndex(p1Player.LastBestOf);
            }

            // Set positions for bat slider value and arena slider
            SliderLabel = connectionType == ConnectionTypes.Online ? new SPoint(234, 75) : new SPoint(234, 94);

            SliderArenaSlider = connectionType == ConnectionTypes.Online ? new SPoint(70, 104) : new SPoint(70, 134);
        }

        public float AlphaLockedValue
        {
            get
            {
                // Reads the index last passed to P1PadLockState, which is 0 until that method is
                // first called.
                if (!CanPlayWith(p1BatIndex))
                {
                    return 0.2f;
                }
                    
                return 1f;
            }
        }


        public int? ArenaId
        {
            get
            {
                var id = p1Player.LastArenaId;

                return id.HasValue ? (int?)id.Value : null;
            }
        }

        public int ArenaSliderValue
        {
            get
            {
                var id = p1Player.LastArenaId;

                // The arena slider uses -1 for no arena, and GetArenaIdFromSliderValue turns it
                // back into null.
                return id.HasValue ? (int)id.Value : -1;
            }
        }

        public BatData Bat
        {
            get { return BatData.ForBat(BatSliderValue); }
        }

        public byte BatSliderValue
        {
            get { return p1Player.LastBatId; }
        }

        public bool DisplayBestOf { get; private set; }

        public byte InitialBestOfIndex { get; private set; }

        public int MaxArenaId { get; private set; }

        public string P1Name { get; private set; }

        public string P2Name { get; private set; }

        public SPoint SliderArenaSlider { get; private set; }

        public SPoint SliderLabel { get; private set; }

        public bool CanPlayWith(int bat)
        {
            // A bat is playable only if both players have reached it, so the lower best id is the
            // limit; bests of 4 and 2 allow only bats up to 2.
            byte higherBat = Math.Min(p1Player.BestBatId, p2Player.BestBatId);
            return bat <= higherBat;
        }
        #region public methods

        public byte? GetArenaIdFromSliderValue(int sliderValue)
        {
		    // Values other than -1 are cast to byte, so values outside 0 to 255 wrap.
		    return sliderValue == -1 ? null : (byte?)((byte)sliderValue);
	    }

	    public byte GetBatIdFromSliderValue(int sliderValue)
        {
		    return (byte)((byte)sliderValue);
	    }

        /// <summary>
        /// Get best of value for the given selector index
        /// </summary>
        public byte GetBestOfFromIndex(byte index)
        {
            // Index 1 gives 3, index 2 gives 5, and any other index gives 1, which reverses
            // GetInitialBestOfIndex.
            return index == 1 ? (byte) 3 : (index == 2 ? (byte) 5 : (byte) 1);
        }

        public PadlockState P1PadLockState(int newBatId)
        {
            // Stored so AlphaLockedValue can dim by the shared limit, while the lock returned here
            // compares against the host's best alone.
            p1BatIndex = newBatId;

            if (newBatId > p1Player.BestBatId)
            {
                return PadlockState.Locked;
            }

            return PadlockState.Unlocked;
            
        }
        
        public PadlockState P2PadLockState(int newBatId)
        {
            if (newBatId > p2Player.BestBatId)
            {
                return PadlockState.Locked;
            }

            return PadlockState.Unlocked;
           
        }

        #endregion

        #region private methods

        private byte GetInitialBestOfIndex(byte bestOf)
        {
            switch (bestOf)
            {
                case 3:
                    return 1;
                case 5:
                    return 2;
                default:
                    return 0;
            }
        }

        #endregion

        private readonly IMultiplayerHost p1Player;
        private readonly IPlayer p2Player;

        /// <summary>
        /// Set only by P1PadLockState.
        /// </summary>
        private int p1BatIndex;
    }
}
