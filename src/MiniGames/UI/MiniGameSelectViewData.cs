/*
 * Prepares display data for a skin list. A control object builds 42 rows and derives header
 * values, and a row object turns one skin entry into texts, icons, badges and prices. Rows 0 to 31
 * wrap skin data from PlayerSkins. Rows 32 to 41 are placeholders with only an index and a fixed
 * prompt title, so their Data stays null and their purchase type reads as None.
 */
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Runtime;

namespace MiniGames.UI
{
    public sealed class MiniGameSelectControlData
    {
        private readonly SkinPurchaseTexts _texts;

        public List<MiniGameSelectRowData> Titles { get; private set; }
        public string Gold { get; private set; }
        public uint Exp { get; private set; }
        public MiniGameSelectRowData Selected { get; private set; }
        public int LevelXp { get; private set; }
        public string Username { get; private set; }

        public MiniGameSelectControlData(PlayerSkins pSkins, ushort selectedSkin, string username, WalletData user, uint xp, ushort level, SkinPurchaseTexts texts = null)
        {
            _texts = texts;
            GbxMode mode = user.GetGbxMode(xp);

            // Remaining XP to the next target, grouped with N0; for example, a target of 1500 and
            // xp of 400 gives "1,100" under an English culture.
            Gold = (mode.NextXP - xp).ToString("N0");
            Exp = xp;
            Titles = new List<MiniGameSelectRowData>();

            AddRow(pSkins.GetData(0));
            AddRow(pSkins.GetData(1));
            AddRow(pSkins.GetData(2));
            AddRow(pSkins.GetData(3));
            AddRow(pSkins.GetData(4));
            AddRow(pSkins.GetData(5));
            AddRow(pSkins.GetData(6));
            AddRow(pSkins.GetData(7));
            AddRow(pSkins.GetData(8));
            AddRow(pSkins.GetData(9));
            AddRow(pSkins.GetData(10));
            AddRow(pSkins.GetData(11));
            AddRow(pSkins.GetData(12));
            AddRow(pSkins.GetData(13));
            AddRow(pSkins.GetData(14));
            AddRow(pSkins.GetData(15));
            AddRow(pSkins.GetData(16));
            AddRow(pSkins.GetData(17));
            AddRow(pSkins.GetData(18));
            AddRow(pSkins.GetData(19));
            AddRow(pSkins.GetData(20));
            AddRow(pSkins.GetData(21));
            AddRow(pSkins.GetData(22));
            AddRow(pSkins.GetData(23));
            AddRow(pSkins.GetData(24));
            AddRow(pSkins.GetData(25));
            AddRow(pSkins.GetData(26));
            AddRow(pSkins.GetData(27));
            AddRow(pSkins.GetData(28));
            AddRow(pSkins.GetData(29));
            AddRow(pSkins.GetData(30));
            AddRow(pSkins.GetData(31));
            // Indexes 32 to 41 get placeholder rows, so each row's position in Titles still equals
            // its Index.
            for (ushort i = 32; i < 42; ++i)
                AddRow(i);

            var selectedTitle = pSkins.GetData(selectedSkin);
            LevelXp = level;

            // Selected is a separate row object built from the skin at selectedSkin, not one of
            // the entries in Titles.
            Selected = new MiniGameSelectRowData(selectedTitle.Index, selectedTitle, texts);
            Username = username;
        }

        private void AddRow(ushort index)
        {
            Titles.Add(new MiniGameSelectRowData(index));
        }

        /// <summary>
        /// Passes on the optional texts so GetPurchaseText on these rows can return localized text.
        /// </summary>
        private void AddRow(PlayerSkinData data)
        {
            Titles.Add(new MiniGameSelectRowData(data.Index, data, _texts));
        }
    }

    public sealed class MiniGameSelectRowData
    {
        private readonly SkinPurchaseTexts _texts;

        public SpriteInfo Icon { get; private set; }
        public ushort Index { get; set; }
        public PlayerSkinData Data { get; private set; }
        public string Title { get; private set; }
        public string ImageName { get; private set; }

        public MiniGameSelectRowData(ushort index, PlayerSkinData data, SkinPurchaseTexts texts = null)
        {
            Data = data;
            _texts = texts;
            Index = index;
            Title = data.Name;
            ImageName = data.ImageName;
            Icon = SkinSprites.ForSkin(Index);
        }

        /// <summary>
        /// Placeholder constructor: leaves Data, Icon, ImageName and the texts null, which
        /// PurchaseType and GetPurchaseText check for.
        /// </summary>
        public MiniGameSelectRowData(ushort index)
        {
            Index = index;
            Title = "What skin would you like to see next?";
        }

        /// <summary>
        /// Full opacity for any purchasable skin, 0.25 for None, which covers every placeholder
        /// row.
        /// </summary>
        public float Alpha
        {
            get { return PurchaseType != PlayerSkinData.PlayerSkinPurchaseBy.None ? 1f : 0.25f; }
        }

        /// <summary>
        /// Reads Data directly, so Description, CondensedTitle, CanPlay, GoldCost and GoldAmount
        /// expect a row built from skin data.
        /// </summary>
        public string Description
        {
            get { return Data.Description; }
        }

        public string CondensedTitle
        {
            get
            {
                // Returns an empty string instead of null when the skin has no description.
                if (!TextUtility.IsNullOrEmpty(Data.Description))
                {
                    return Data.Description.ToUpper();
                }

                return "";
            }
        }

        /// <summary>
        /// True when the skin has a currency amount set, whatever its purchase type.
        /// </summary>
        public bool CanPlay
        {
            get { return Data.CurrencyAmount.HasValue; }
        }

        public string GoldCost
        {
            get
            {
                if (Data.CurrencyAmount.HasValue)
                {
                    // The amount is in hundredths; 250 becomes 2.50 through the decimal division
                    // and the N2 format.
                    return TextUtility.Format("{0:N2}", new object[] { Data.CurrencyAmount / 100m });
                }

                // Shown when no currency amount is set.
                return "buy";
            }
        }

        public uint? GoldAmount
        {
            get { return Data.CurrencyAmount; }
        }

        public PlayerSkinData.PlayerSkinPurchaseBy PurchaseType
        {
            get
            {
                if (Data != null)
                {
                    return Data.PurchaseBy;
                }

                return PlayerSkinData.PlayerSkinPurchaseBy.None;
            }
        }

        /// <summary>
        /// Unlocked badge for any purchase type other than None, locked badge otherwise.
        /// </summary>
        public SpriteInfo GetBadge()
        {
            return PurchaseType != PlayerSkinData.PlayerSkinPurchaseBy.None ? SkinSprites.UnlockedBadge : SkinSprites.LockedBadge;
        }

        public string GetPurchaseText()
        {
            // Rows built without texts, including placeholders, return empty text.
            if (_texts == null)
            {
                return string.Empty;
            }

            switch (PurchaseType)
            {
                case PlayerSkinData.PlayerSkinPurchaseBy.Website:
                    return _texts.BuyOnWebsite.Text;
                case PlayerSkinData.PlayerSkinPurchaseBy.Currency:
                    return _texts.BuyWithCurrency.Text;
                case PlayerSkinData.PlayerSkinPurchaseBy.None:
                    return _texts.NotForSale.Text;
                // Any purchase type not listed here yields empty text.
                default:
                    return string.Empty;
            }
        }
    }
}
