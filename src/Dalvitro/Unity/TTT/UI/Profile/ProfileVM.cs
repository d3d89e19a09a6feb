/*
 * Builds the profile screen's data from a player. It loads a fixed, ordered list of flags from the
 * flag repository, creates the bat fan view model from the player's best bat and skin, and builds
 * the card data. It also works out which slider index holds the player's current flag. Slider
 * positions map to flags through that list, and Normalise turns a horizontal position into a 0–1
 * slider fraction.
 */
using Dalvitro.Unity.TTT.Data;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Models.Repositories;
using Dalvitro.Unity.TTT.UI.Widget.BatFan;
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.Profile
{
    public class ProfileVM
    {
        /// <summary>
        /// The array order defines the slider order: index i on the slider is flagsData[i].
        /// </summary>
        private readonly FlagData[] flagsData;

        public ProfileVM(IPlayer player, IBatSkinRepo batSkinRepo, bool animateInCard = true)
        {
            Player = player;
            // This must run before SetInitialSliderValue, which searches this array.
            flagsData = CreateFlagData();
            BatFanVm = new BatFanVM(player.BestBatId, batSkinRepo, player.SkinId);

            SetInitialSliderValue(player.FlagCode);

            AnimateInCard = animateInCard;

            PlayerCardData = Temp.PlayerCardData.From(player);
        }

        #region Code-Behind methods

        public BatFanVM BatFanVm
        {
            get;
            private set;
        }

        public int InitialSliderValue
        {
            get;
            private set;
        }

        public IPlayer Player
        {
            get;
            private set;
        }

        public Temp.PlayerCardData PlayerCardData
        {
            get;
            private set;
        }

        public bool AnimateInCard
        {
            get;
            private set;
        }

        #endregion

        public string PlayerName
        {
            get { return Player.Name; }
        }

        public string PlayerNameMask
        {
            get { return Settings.Profile.NameMask; }
        }

        public int PlayerNameMaxLength
        {
            get { return Settings.Profile.NameMaxLength; }
        }

        public int PlayerNameMinLength
        {
            get { return Settings.Profile.NameMinLength; }
        }

        public ushort SkinId
        {
            get
            {
                return Player.SkinId;
            }
        }

        /// <summary>
        /// The slider runs from 0 to the last index, so a list of N flags gives a maximum of N - 1.
        /// </summary>
        public float MaxFlagsForSlider
        {
            get
            {
                return flagsData.Length - 1;
            }
        }

        /// <summary>
        /// i is a slider index from 0 to MaxFlagsForSlider. Anything outside that range throws
        /// IndexOutOfRangeException.
        /// </summary>
        public ushort GetFlagCode(int i)
        {
            return this.flagsData[i].Code;
        }

        public string GetFlagName(int index)
        {
            return this.flagsData[index].Label;
        }

        /// <summary>
        /// Clamps to 0 at or below min and to 1 at or above max, and interpolates linearly in
        /// between. A value halfway between min and max returns 0.5.
        /// </summary>
        public float Normalise(float value)
        {
            float min = -((PX)295);
            float max = ((PX)291);

            if (value >= max) return 1.0f;
            if (value <= min) return 0.0f;

            return (value - min) / (max - min);
        }

        /// <summary>
        /// The repository resolves these codes in the order given, which is the order the slider
        /// shows. The list is not sorted by code.
        /// </summary>
        private FlagData[] CreateFlagData()
        {
            var repo = Dalvitro.Unity.Services.SL.Get<IFlagRepo>();
            return repo.GetInOrder(new int[]{
                0,
                11,
                14,
                15,
                16,
                21,
                22,
                32,
                35,
                40,
                45,
                46,
                49,
                54,
                56,
                59,
                60,
                61,
                65,
                66,
                245,
                70,
                75,
                76,
                83,
                86,
                99,
                100,
                101,
                102,
                103,
                106,
                108,
                109,
                111,
                114,
                119,
                122,
                123,
                128,
                129,
                134,
                137,
                143,
                156,
                158,
                165,
                167,
                172,
                173,
                174,
                176,
                177,
                179,
                44,
                181,
                192,
                246,
                197,
                199,
                200,
                203,
                118,
                206,
                212,
                213,
                218,
                225,
                230,
                231,
                232,
                233,
                234,
                238,
                247,
                250,
                249
            });
        }

        /// <summary>
        /// The scan does not stop at the first match, so with duplicate codes the last index wins.
        /// If the flag is not in the list, InitialSliderValue stays 0, the first entry.
        /// </summary>
        private void SetInitialSliderValue(ushort flag)
        {
            for (int i = 0; i < flagsData.Length; i++)
            {
                if (flagsData[i].Code == flag)
                {
                    InitialSliderValue = i;
                }
            }
        }
    }
}
