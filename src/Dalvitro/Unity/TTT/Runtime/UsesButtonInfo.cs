/*
 * Holds what one use-confirmation button shows: the item's HB value formatted with "N0", whether
 * it is enabled, the two DNB collections, a disabled flag, a cost and a hex text color. Everything
 * is set once in the constructor and read through properties with private setters.
 */
using System.Collections.Generic;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///   Use confirmation button info.
    /// </summary>
    public sealed class UsesButtonInfo
    {
        #region Fields
        private bool disabled;
        private int itemCost;
        private string textColor;
        private ICollection<DNB> inventory;
        private ICollection<DNB> body;
        private bool enable;
        private DNB itemInfo;
        private string countText;
        #endregion

        public UsesButtonInfo(DNB myItemInfo, ICollection<DNB> inventory, ICollection<DNB> body, bool disable, int cost, string hex)
        {
            // Only HB is formatted, with group separators and no decimals, so 1500 gives "1,500"
            // under en-US.
            var nameAndCount = myItemInfo.HB.ToString("N0");
            CountText = nameAndCount;
            // Enabled is true only when GB is strictly above HB: GB 5 with HB 3 gives true, while
            // equal values give false.
            Enabled = myItemInfo.GB > myItemInfo.HB;

            ItemInfo = myItemInfo;
            // Both collections are kept by reference, so later changes by the caller show through
            // these properties.
            Inventory = inventory;
            Body = body;

            // Disabled comes from the argument and is not tied to Enabled, so both can be true at
            // once.
            Disabled = disable;
            Cost = cost;
            TextColor = hex;
        }

        #region Properties
        public bool Disabled
        {
            get { return disabled; }
            private set { disabled = value; }
        }

        public int Cost
        {
            get { return itemCost; }
            private set { itemCost = value; }
        }

        public string TextColor
        {
            get { return textColor; }
            private set { textColor = value; }
        }

        public ICollection<DNB> Inventory
        {
            get { return inventory; }
            private set { inventory = value; }
        }

        public ICollection<DNB> Body
        {
            get { return body; }
            private set { body = value; }
        }

        public bool Enabled
        {
            get { return enable; }
            private set { enable = value; }
        }

        public DNB ItemInfo
        {
            get { return itemInfo; }
            private set { itemInfo = value; }
        }

        public string CountText
        {
            get { return countText; }
            private set { countText = value; }
        }
        #endregion
    }
}
