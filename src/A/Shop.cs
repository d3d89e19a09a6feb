/*
 * Builds a skin catalogue from a points total. The SkinShop constructor adds 28 priced skins and
 * 14 placeholders in id order, and each AddSkin call decides from points whether a skin is
 * unlocked, whether it joins LockedSkins and whether it becomes TopStandardSkin. SkinShopItem
 * holds one entry with private setters, so entries are fixed once built. Both of its constructors
 * end by calling UpdateAppearance, which picks sprites and opacity from Id and IsUnlocked.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class SkinShop
    {
        /// <summary>
        /// points must be stored and both lists created before the first AddSkin call, because
        /// AddSkin reads points and appends to both lists. Ids are added in ascending order from 0,
        /// so each entry's Id equals its index in Skins.
        /// </summary>
        public SkinShop(uint points)
        {
            this.points = points;
            Skins = new System.Collections.Generic.List<SkinShopItem>();
            LockedSkins = new System.Collections.Generic.List<SkinShopItem>();
            // Every call passes isPurchased false, so unlocking depends on points alone. With
            // points 1000, ids 0 to 3 (costs up to 880) are unlocked, and ids from 4 onward (cost
            // 1420 and up) also go into LockedSkins.
            AddSkin(0, "£0.79", 0, "No skin", false, false);
            AddSkin(1, "£0.79", 275, "Stars", false, false);
            AddSkin(2, "£0.79", 495, "The Target", false, false);
            AddSkin(3, "£0.79", 880, "Rainbow", false, false);
            AddSkin(4, "£0.79", 1420, "Wiff Waff", false, false);
            AddSkin(5, "£0.79", 1600, "Record", false, false);
            AddSkin(6, "£0.79", 1850, "Union Jack", false, false);
            AddSkin(7, "£0.79", 2250, "Mandolin", false, false);
            AddSkin(8, "£0.79", 2395, "Lollipop", false, false);
            AddSkin(9, "£0.79", 2900, "Football", false, false);
            AddSkin(10, "£0.79", 3650, "Boxing Kangaroo", false, false);
            AddSkin(11, "£0.79", 4000, "Kapow!", false, false);
            AddSkin(12, "£0.79", 4900, "The Konami Code", false, false);
            AddSkin(13, "£0.79", 5300, "Le Coq Gaulois", false, false);
            // Ids 14 to 27 are premium, so none of them can replace TopStandardSkin. Because
            // standard costs rise with id, the top skin ends as id 13 at cost 5300, whatever the
            // points total.
            AddSkin(14, "£0.79", 6200, "Hypnotic", true, false);
            AddSkin(15, "£0.79", 6350, "All About The Base", true, false);
            AddSkin(16, "£0.79", 6800, "Old Glory", true, false);
            AddSkin(17, "£0.79", 7100, "The Torch", true, false);
            AddSkin(18, "£0.79", 7800, "Ninja", true, false);
            AddSkin(19, "£0.79", 8050, "Five Star", true, false);
            AddSkin(20, "£0.79", 8430, "Bro Fist", true, false);
            AddSkin(21, "£0.79", 8995, "Bundesadler", true, false);
            AddSkin(22, "£0.79", 9300, "Pug", true, false);
            AddSkin(23, "£0.79", 9800, "Power Up", true, false);
            AddSkin(24, "£0.79", 10060, "Pirate", true, false);
            AddSkin(25, "£0.79", 10705, "Spider", true, false);
            AddSkin(26, "£0.79", 11200, "Grumpy Cat", true, false);
            AddSkin(27, "£0.79", 11800, "Shark", true, false);
            AddPlaceholder(28);
            AddPlaceholder(29);
            AddPlaceholder(30);
            AddPlaceholder(31);
            AddPlaceholder(32);
            AddPlaceholder(33);
            AddPlaceholder(34);
            AddPlaceholder(35);
            AddPlaceholder(36);
            AddPlaceholder(37);
            AddPlaceholder(38);
            AddPlaceholder(39);
            AddPlaceholder(40);
            AddPlaceholder(41);
        }

        public System.Collections.Generic.List<SkinShopItem> Skins
        {
            get
            {
                return skins;
            }
            private set
            {
                skins = value;
            }
        }

        public System.Collections.Generic.List<SkinShopItem> LockedSkins
        {
            get
            {
                return lockedSkins;
            }
            private set
            {
                lockedSkins = value;
            }
        }

        public SkinShopItem TopStandardSkin
        {
            get
            {
                return topStandardSkin;
            }
            set
            {
                topStandardSkin = value;
            }
        }

        /// <summary>
        /// Also callable after construction. It appends to Skins without checking whether id is
        /// already used, and leaves LockedSkins and TopStandardSkin untouched.
        /// </summary>
        public void AddPlaceholder(int id)
        {
            SkinShopItem placeholder = new SkinShopItem(id);
            Skins.Add(placeholder);
        }

        private void AddSkin(int id, string price, int cost, string name, bool isPremium, bool isPurchased = false)
        {
            // points is uint and cost is int, so both are compared as long. A cost of 0, as for id
            // 0, is reached by any points total.
            bool isUnlocked = isPurchased || points >= cost;
            SkinShopItem skin = new SkinShopItem(id, price, cost, name, isPremium, isUnlocked, isPurchased);
            Skins.Add(skin);
            // The first skin added becomes the top one even if it is premium. After that, only a
            // standard skin with a strictly higher cost replaces it, so a tie keeps the earlier
            // skin.
            if (TopStandardSkin == null || (skin.Cost > TopStandardSkin.Cost && !skin.IsPremium))
            {
                TopStandardSkin = skin;
            }
            // This condition is the exact negation of isUnlocked, so LockedSkins holds precisely
            // the skins created with IsUnlocked false.
            if (!isPurchased && points < cost)
            {
                LockedSkins.Add(skin);
            }
        }

        /// <summary>
        /// Only read during construction, so a different points total needs a new SkinShop.
        /// </summary>
        private readonly uint points;

        private System.Collections.Generic.List<SkinShopItem> skins;

        private System.Collections.Generic.List<SkinShopItem> lockedSkins;

        private SkinShopItem topStandardSkin;
    }

    public sealed class SkinShopItem
    {
        public SkinShopItem(int id, string price, int cost, string name, bool isPremium, bool isUnlocked, bool isPurchased = false)
        {
            Id = id;
            IsPremium = isPremium;
            IsUnlocked = isUnlocked;
            IsPurchased = isPurchased;
            Price = price;
            Cost = cost;
            // N0 formats with the current culture's group separator and no decimals; under an
            // English culture, 10060 becomes 10,060.
            CostText = cost.ToString("N0");
            TitleFontSize = 40;
            // The two added quotes count toward Title.Length. Titles over 9 characters lose one
            // font size per character beyond 4: "Boxing Kangaroo" in quotes is 17 long, giving 40
            // - 13 = 27, while a 10-character title drops straight from 40 to 34.
            Title = "\"" + name + "\"";
            if (Title.Length > 9)
            {
                TitleFontSize -= Title.Length - 4;
            }
            // This runs last because UpdateAppearance reads Id and IsUnlocked, which are set
            // above.
            UpdateAppearance();
        }

        /// <summary>
        /// IsUnlocked stays false here, so UpdateAppearance gives a placeholder the locked frame
        /// and 0.25 opacity. Price and CostText stay null and Cost stays 0.
        /// </summary>
        public SkinShopItem(int id)
        {
            Id = id;
            IsPlaceholder = true;
            TitleFontSize = 25;
            Title = "What skin would you like to see next?";
            UpdateAppearance();
        }

        public float Opacity
        {
            get
            {
                return opacity;
            }
            private set
            {
                opacity = value;
            }
        }

        public bool IsUnlocked
        {
            get
            {
                return isUnlocked;
            }
            private set
            {
                isUnlocked = value;
            }
        }

        public string Price
        {
            get
            {
                return price;
            }
            private set
            {
                price = value;
            }
        }

        public YH SkinSprite
        {
            get
            {
                return skinSprite;
            }
            private set
            {
                skinSprite = value;
            }
        }

        public int Id
        {
            get
            {
                return id;
            }
            private set
            {
                id = value;
            }
        }

        public string Title
        {
            get
            {
                return title;
            }
            private set
            {
                title = value;
            }
        }

        public YH FrameSprite
        {
            get
            {
                return frameSprite;
            }
            private set
            {
                frameSprite = value;
            }
        }

        public string CostText
        {
            get
            {
                return costText;
            }
            private set
            {
                costText = value;
            }
        }

        public int Cost
        {
            get
            {
                return cost;
            }
            private set
            {
                cost = value;
            }
        }

        public bool IsPremium
        {
            get
            {
                return isPremium;
            }
            private set
            {
                isPremium = value;
            }
        }

        public bool IsPurchased
        {
            get
            {
                return isPurchased;
            }
            private set
            {
                isPurchased = value;
            }
        }

        public int TitleFontSize
        {
            get
            {
                return titleFontSize;
            }
            private set
            {
                titleFontSize = value;
            }
        }

        public bool IsPlaceholder
        {
            get
            {
                return isPlaceholder;
            }
            private set
            {
                isPlaceholder = value;
            }
        }

        /// <summary>
        /// Unlocked items get ONE.CB at full opacity and all others get ONE.BB at 0.25. This is the
        /// only place Opacity and FrameSprite are assigned.
        /// </summary>
        private void UpdateAppearance()
        {
            SkinSprite = ONE.AB(Id);
            if (IsUnlocked)
            {
                FrameSprite = ONE.CB;
                Opacity = 1f;
                return;
            }
            FrameSprite = ONE.BB;
            Opacity = 0.25f;
        }

        private float opacity;

        private bool isUnlocked;

        private string price;

        private YH skinSprite;

        private int id;

        private string title;

        private YH frameSprite;

        private string costText;

        private int cost;

        private bool isPremium;

        private bool isPurchased;

        private int titleFontSize;

        private bool isPlaceholder;
    }
}
