/*
 * Carries the display state of a use-confirmation button and converts it to and from the AAE data
 * record. The public constructor copies an AAE field by field. The protected one, used by
 * AbilityUseButtonInfo, derives text color, y offset, info box height and button set from the cost
 * kind and a BEF palette. Derived constructors set IsHigher after the base constructor, so the
 * IsHigher setter reapplies the ODD.AB color and offset choice using the palette and cost kind
 * stored first. ToData writes the properties back into an AAE, without SelectedItemCount, the
 * palette or the cost kind.
 */
using UnityEngine;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
    public class UseConfirmButton
    {
        public UseConfirmButton(AAE data)
        {
            OH? buttonSetData = null;
            // A null FB leaves ButtonSet null, which ToData turns back into a null FB.
            if (data.FB != null)
            {
                buttonSetData = new OH(data.FB.AB, data.FB.BB, data.FB.CB, data.FB.DB, data.FB.EB);
            }

            ButtonState = data.BB;
            MouseOver = data.CB;
            ItemIndex = data.DB;
            // buttonColors is still null on this path, so the setter only stores the flag.
            IsHigher = data.EB;
            ButtonSet = buttonSetData;
            InfoBoxHeight = data.GB;
            TextColor = data.HB;
            ButtonOffset = data.IB;
            ItemSelectionHeight = data.JB;
            TargetIndex = data.KB;
            // LINQ throws ArgumentNullException if data.LB is null.
            Entries = (from i in data.LB
                        select new UOC{FB = i.AB, GB = i.BB, HB = i.CB}).ToArray();
        }

        /// <summary>
        /// buttonStateData needs at least three items, in the order state, target index, item
        /// index; a shorter array throws IndexOutOfRangeException.
        /// </summary>
        protected UseConfirmButton(int[] buttonStateData, ODD cost, bool mouseOver, int selectedItemCount, BEF colors)
        {
            // These are stored before anything else so the IsHigher setter can recompute from them
            // once a derived constructor sets the flag.
            buttonColors = colors;
            costKind = cost;
            ButtonState = buttonStateData[0];
            TargetIndex = buttonStateData[1];
            ItemIndex = buttonStateData[2];
            MouseOver = mouseOver;
            if (cost == ODD.AB) 
            {
                // IsHigher is still false at this point, because derived constructors set it only
                // after this one returns. So the ODD.AB case always takes the else branch here, and
                // the IsHigher setter picks again when they set it.
                if (IsHigher) 
                {
                    TextColor = colors.LB.IB;
                    ButtonOffset = 500f;
                } 
                else 
                {
                    TextColor = colors.JB.IB;
                    ButtonOffset = 490f;
                }
            } 
            else 
            {
                // Every kind except ODD.AB shares offset 544 and gets a ButtonSet from EVE.AB;
                // ODD.AB leaves ButtonSet null and InfoBoxHeight at 0.
                ButtonOffset = 544f;
                if (cost == ODD.BB)
                {
                    TextColor = colors.FB.IB;
                    InfoBoxHeight = 230f;
                } 
                else if (cost == ODD.CB)
                {
                    TextColor = colors.PB.IB;
                    InfoBoxHeight = 250f;
                }
                else
                {
                    // Any cost kind other than BB and CB lands here, with height 266.
                    TextColor = colors.CB.IB;
                    InfoBoxHeight = 266f;
                }

                ButtonSet = EVE.AB(cost);
            }

            SelectedItemCount = selectedItemCount;
        }

        #region Fields
        private int buttonState;
        private bool mouseIsOver;
        private int itemIndex;
        private bool isHigher;
        private OH? buttonSet;
        private float infoBoxHeight;
        private string textColor;
        private float itemSelectionButtonYOffset;
        private float itemSelectionHeight;
        private UOC[] entries;
        private int targetIndex;
        private int selectedItemCount;
        private BEF buttonColors;
        private ODD costKind;
        #endregion

        #region Properties
        public int ButtonState
        {
            get { return buttonState; }
            private set { buttonState = value; }
        }

        public bool MouseOver
        {
            get { return mouseIsOver; }
            private set { mouseIsOver = value; }
        }

        public int ItemIndex
        {
            get { return itemIndex; }
            private set { itemIndex = value; }
        }

        public bool IsHigher
        {
            get { return isHigher; }
            protected set
            {
                isHigher = value;
                // Recomputes only for objects built through the protected constructor with a
                // non-null palette and ODD.AB cost: true picks LB and 500, false picks JB and 490.
                if (buttonColors != null && costKind == ODD.AB)
                {
                    TextColor = value ? buttonColors.LB.IB : buttonColors.JB.IB;
                    ButtonOffset = value ? 500f : 490f;
                }
            }
        }

        public OH? ButtonSet
        {
            get { return buttonSet; }
            private set { buttonSet = value; }
        }

        public float InfoBoxHeight
        {
            get { return infoBoxHeight; }
            private set { infoBoxHeight = value; }
        }

        public string TextColor
        {
            get { return textColor; }
            private set { textColor = value; }
        }

        public float ButtonOffset
        {
            get { return itemSelectionButtonYOffset; }
            private set { itemSelectionButtonYOffset = value; }
        }

        public float ItemSelectionHeight
        {
            get { return itemSelectionHeight; }
            protected set { itemSelectionHeight = value; }
        }

        public UOC[] Entries
        {
            get { return entries; }
            protected set { entries = value; }
        }

        public int TargetIndex
        {
            get { return targetIndex; }
            private set { targetIndex = value; }
        }

        public int SelectedItemCount
        {
            get { return selectedItemCount; }
            private set { selectedItemCount = value; }
        }
        #endregion
        #region Methods
        public AAE ToData()
        {
            XZD buttonSetData = null;
            if (ButtonSet.HasValue)
            {
                buttonSetData = new XZD
                {
                    AB = ButtonSet.Value.FB.BB,
                    BB = ButtonSet.Value.FB.CB,
                    CB = ButtonSet.Value.HB.DB,
                    DB = ButtonSet.Value.HB.CB,
                    EB = ButtonSet.Value.GB
                };
            }

            // Entries must be non-null here; both derived constructors and the AAE constructor set
            // it.
            var entryData = new BAE[Entries.Length];
            for (var index = 0; index < entryData.Length; index++)
            {
                entryData[index] = new BAE {AB = Entries[index].FB, BB = Entries[index].GB, CB = Entries[index].HB};
            }

            return new AAE
            {
                BB = ButtonState,
                CB = MouseOver,
                DB = ItemIndex,
                EB = IsHigher,
                FB = buttonSetData,
                GB = InfoBoxHeight,
                HB = TextColor,
                IB = ButtonOffset,
                JB = ItemSelectionHeight,
                LB = entryData,
                KB = TargetIndex
            };
        }

        /// <summary>
        /// This is the only public way to change SelectedItemCount after construction.
        /// </summary>
        public void SetSelectedItemCount(int i)
        {
            SelectedItemCount = i;
        }
        #endregion
    }

    /// <summary>
    /// Sets Entries and the item selection height for ability-use buttons, on top of the protected
    /// base constructor.
    /// </summary>
    public sealed class AbilityUseButtonInfo : UseConfirmButton
    {
        /// <summary>
        /// selectedItemsCount is shown in the third entry, while selectedItemCount goes to the base
        /// as SelectedItemCount; the two can differ.
        /// </summary>
        public AbilityUseButtonInfo(int curButtonIndex, int? selectedTargetIndex, int selectedItemsCount, int[] buttonStateData, ODD itemCost, bool mouseOver, int selectedItemCount, BEF colors) : 
            base(buttonStateData, itemCost, mouseOver, selectedItemCount, colors)
        {
            ItemSelectionHeight = 95f;
            int num = curButtonIndex;
            int? num2 = selectedTargetIndex;
            // A null target counts as 0. Button 3 with target 5 gives false, button 1 with no
            // target gives true, and button 0 with no target gives false.
            IsHigher = num > (num2 ?? 0);
            // Setting IsHigher also picks again the TextColor and offset that the base constructor
            // chose from the default IsHigher of false.
            Entries = UOC.DB(3);
            if (IsHigher)
            {
                Entries[0].FB = colors.HB.IB;
                Entries[1].FB = colors.MB.IB;
            }
            else
            {
                Entries[0].FB = colors.EB.IB;
                Entries[1].FB = colors.KB.IB;
                // Overrides the 95 set above, so lower buttons get a shorter selection area.
                ItemSelectionHeight = 62f;
            }
            Entries[0].GB = XJ.BB("{0}", new object[]{curButtonIndex});
            Entries[1].GB = !selectedTargetIndex.HasValue ? "-" : XJ.BB("{0}", new object[]{selectedTargetIndex});
            // Entry 2 uses the AB color whatever IsHigher is.
            Entries[2].FB = colors.AB.IB;
            Entries[2].GB = XJ.BB("{0}", new object[]{selectedItemsCount});
        }

        /// <summary>
        /// This overload ignores ud, and it sets Entries to an empty array.
        /// </summary>
        public AbilityUseButtonInfo(YVB ud, ODD cost, int[] buttonStateData, bool mouseOver, BEF color) : base(buttonStateData, cost, mouseOver, 0, color)
        {
            // Through this overload SelectedItemCount is 0 and IsHigher stays false. With ODD.AB
            // the text therefore takes the JB color and offset 490, and ItemSelectionHeight stays
            // 0.
            Entries = new UOC[0];
        }
    }
}
