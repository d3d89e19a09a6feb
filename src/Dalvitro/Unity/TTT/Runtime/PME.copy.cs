/*
 * Builds the display values for one card: a title, an icon, a formatted count, two progress
 * fractions, and a details text made from a header, caption, description and footer. Create reads
 * the count and limits from the journey and EQB.QB, and then one of the Configure methods chooses
 * the description, the decision text and its vertical position. The Configure methods that set a
 * decision clear TotalAvailable, so a later ConfigureMultiSelectTotal does nothing. Save copies
 * the shown values into an FQD, and the public constructor rebuilds an instance from one without
 * Data, DetailsFormat or DecisionActionColor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;
    using XQ.WQ.NQ;
    using XQ.WQ.NQ.JQ;

    public sealed class PMQ
    {
        /// <summary>
        /// Source of the header, footer and every caption text. Only the private constructor sets
        /// it, so the Configure methods need an instance built through Create.
        /// </summary>
        readonly SRE Data;
        /// <summary>
        /// The header and footer with their spaces widened, wrapped around two placeholders that
        /// DetailsText fills with Caption and Description on separate lines.
        /// </summary>
        readonly string DetailsFormat;

        string Caption;
        string Description;
        /// <summary>
        /// True from construction until a Configure method that sets a decision clears it.
        /// ConfigureMultiSelectTotal runs only while it is still true.
        /// </summary>
        bool TotalAvailable;

        /// <summary>
        /// Rebuilds the shown values from a saved FQD, recreating the icon from its five stored
        /// fields. MultiSelectHazardIds comes from the caller because Save does not store it, and
        /// Data, DetailsFormat and DecisionActionColor stay unassigned.
        /// </summary>
        public PMQ(
            FQD saved, 
            int[] multiSelectHazardIds)
        {
            var icon = new YH(
                saved.Icon.AB, 
                saved.Icon.BB, 
                saved.Icon.CB, 
                saved.Icon.DB,
                saved.Icon.EB);

            Caption = saved.Caption;
            RewardText = saved.RewardText;
            RewardY = saved.RewardY;
            Description = saved.Description;
            DecisionText = saved.DecisionText;
            DecisionY = saved.DecisionY;
            TotalAvailable = saved.TotalAvailable;
            Title = saved.Title;
            TitleY = saved.TitleY;
            IconActive = saved.IconActive;
            Icon = icon;
            IsDecision = saved.IsDecision;
            CountProgress = saved.CountProgress;
            ValueProgress = saved.ValueProgress;
            ChoiceText = saved.ChoiceText;
            ShowMultiSelectReward = saved.ShowMultiSelectReward;
            CountText = saved.CountText;
            CountY = saved.CountY;

            MultiSelectHazardIds = multiSelectHazardIds;
        }

        PMQ(
            string title,
            VVC type,
            int value,
            int count,
            int maxCount,
            int minCount,
            string choice,
            int[] multiSelectHazardIds,
            bool decision,
            SRE data,
            bool showMultiSelectReward = false)
        {
            Data = data;
            DetailsFormat = WidenSpaces(data.Header.Text) + "\n{0}\n{1}\n" + WidenSpaces(data.Footer.Text);

            ChoiceText = string.Format("\"{0}\"", choice);

            SetIcon(type);

            // IconActive has to be set above this line: with an icon the title sits at 366 before
            // adjustment, and without one at 314.
            TitleY = (IconActive ? 366f : 314f).AdjustPreserveAspectRatio().AdjustPreserveAspectRatio();
            Title = title;
            ShowMultiSelectReward = showMultiSelectReward;

            CountText = count.ToString("N0");
            // The trailing R adds no width in TextOffset, so the offset depends only on the digits
            // and separators.
            CountY = TextOffset(CountText + "R");

            // Both fractions use the same maxCount and minCount from Create, so count and value
            // are placed on one scale.
            CountProgress = TVB.AB(count, maxCount, minCount);
            ValueProgress = TVB.AB(value, maxCount, minCount);

            MultiSelectHazardIds = multiSelectHazardIds;
            IsDecision = decision;
            TotalAvailable = true;

            // Only the two electro types pick MQ.AB. Every other type, DANCING_WIRES included,
            // picks MQ.BB, and the flag is captured once here.
            var accented = type == VVC.ELECTROPIGEON || type == VVC.ELECTROCHICKEN;
            DecisionActionColor = () => accented ? MQ.AB : MQ.BB;
        }

        /// <summary>
        /// Takes value, maxCount and minCount from the journey and count from EQB.QB.BC, so the
        /// count is read at creation and not updated later.
        /// </summary>
        public static PMQ Create(
            PKB journey,
            string title,
            VVC type,
            bool showMultiSelectReward,
            int[] multiSelectHazardIds,
            bool decision,
            SRE data,
            string choice = "")
        {
            return new PMQ(
                title,
                type,
                journey.HB,
                EQB.QB.BC,
                journey.GB,
                journey.FB,
                choice,
                multiSelectHazardIds,
                decision,
                data,
                showMultiSelectReward);
        }

        /// <summary>
        /// Adds a fixed width for each digit and for the comma, with any other character adding
        /// zero, then adds a base of 74. For "1,234R" this is 13+7+16+15+15+0 = 66, giving 140
        /// before the two adjustments.
        /// </summary>
        static float TextOffset(string value)
        {
            var length = 0;
            foreach (var c in value)
            {
                switch (c)
                {
                    case '0':
                    case '1':
                        {
                            length += 13;
                            break;
                        }
                    case ',':
                        {
                            length += 7;
                            break;
                        }
                    case '2':
                        {
                            length += 16;
                            break;
                        }
                    case '3':
                    case '4':
                    case '5':
                    case '9':
                        {
                            length += 15;
                            break;
                        }
                    case '6':
                        {
                            length += 14;
                            break;
                        }
                    case '7':
                        {
                            length += 18;
                            break;
                        }
                    case '8':
                        {
                            length += 12;
                            break;
                        }
                }
            }

            return (74f + length).AdjustPreserveAspectRatio().AdjustPreserveAspectRatio();
        }

        /// <summary>
        /// Formatted on every read, so it follows the latest Caption and Description, and a null
        /// one formats as empty.
        /// </summary>
        public string DetailsText { get { return string.Format(DetailsFormat, Caption, Description); } }

        public string RewardText { get; private set; }

        public float RewardY { get; private set; }

        public string DecisionText { get; private set; }

        public float DecisionY { get; private set; }

        public string Title { get; private set; }

        public float TitleY { get; private set; }

        public bool IconActive { get; private set; }

        public YH Icon { get; private set; }

        public bool IsDecision { get; private set; }

        public float CountProgress { get; private set; }

        public float ValueProgress { get; private set; }

        public string ChoiceText { get; private set; }

        public bool ShowMultiSelectReward { get; private set; }

        public string CountText { get; private set; }

        public float CountY { get; private set; }

        /// <summary>
        /// Only the private constructor sets this, so an instance rebuilt from an FQD has it null.
        /// </summary>
        public Func<LN> DecisionActionColor { get; private set; }

        public int[] MultiSelectHazardIds { get; private set; }
        
        /// <summary>
        /// Writes the shown values into an FQD, with the icon flattened from nested fields of Icon
        /// into five values. Data, DetailsFormat, DecisionActionColor and MultiSelectHazardIds are
        /// not stored.
        /// </summary>
        public FQD Save()
        {
            var icon = new LQD
            {
                AB = Icon.FB.BB,
                BB = Icon.FB.CB,
                CB = Icon.HB.DB,
                DB = Icon.HB.CB,
                EB = Icon.GB
            };

            return new FQD
            {
                Caption = Caption,
                RewardText = RewardText,
                RewardY = RewardY,
                Description = Description,
                DecisionText = DecisionText,
                DecisionY = DecisionY,
                TotalAvailable = TotalAvailable,
                Title = Title,
                TitleY = TitleY,
                IconActive = IconActive,
                Icon = icon,
                IsDecision = IsDecision,
                CountProgress = CountProgress,
                ValueProgress = ValueProgress,
                ChoiceText = ChoiceText,
                ShowMultiSelectReward = ShowMultiSelectReward,
                CountText = CountText,
                CountY = CountY
            };
        }

        /// <summary>
        /// Clears TotalAvailable, takes the decision caption and writes "index x valueR" with
        /// single spaces, where the sibling methods use double spaces. Index 3 and value 12500 give
        /// "3 x 12,500R" under a culture that groups with commas.
        /// </summary>
        public void Configure(
            int index, 
            int value)
        {
            TotalAvailable = false;

            Description = WidenSpaces(Data.DecisionCaption.Text);

            DecisionText = string.Format("{0} x {1:N0}R", index, value);
            DecisionY = 436f.AdjustPreserveAspectRatio().AdjustPreserveAspectRatio();
        }

        public void ConfigurePotentialNextStop(
            int index, 
            int value)
        {
            TotalAvailable = false;

            Description = WidenSpaces(Data.NextStopCaption.Text);

            DecisionText = string.Format("{0}  x  {1:N0}R", index, value);
            DecisionY = 366f.AdjustPreserveAspectRatio().AdjustPreserveAspectRatio();
        }

        /// <summary>
        /// The value comes first and the bonus goes in brackets. A bonus of 5 gives "5 " followed
        /// by the BonusUnit text, and a bonus of 0 shows the NoBonus text instead of a number.
        /// </summary>
        public void ConfigureAlternative(
            int bonus, 
            int value)
        {
            TotalAvailable = false;

            Description = WidenSpaces(Data.ConvertCaption.Text);

            var extra = bonus != 0
                ? string.Format("{0} {1}", bonus, Data.BonusUnit.Text)
                : Data.NoBonus.Text;
            DecisionText = string.Format("{0:N0}R  ({1})", value, extra);
            DecisionY = 390f.AdjustPreserveAspectRatio().AdjustPreserveAspectRatio();
        }

        public void ConfigurePartialPurchase(
            int index,
            int value)
        {
            TotalAvailable = false;

            Description = WidenSpaces(Data.SaleCaption.Text);

            DecisionText = string.Format("{0}  x  {1:N0}R", index, value);
            DecisionY = 450f.AdjustPreserveAspectRatio().AdjustPreserveAspectRatio();
        }

        /// <summary>
        /// Changes only Caption, RewardText and RewardY, so TotalAvailable and any decision already
        /// set stay as they are.
        /// </summary>
        public void ConfigureMultiSelectAvailable(
            int value)
        {
            Caption = WidenSpaces(Data.AvailableCaption.Text);
            RewardText = value.ToString("N0") + "R";
            RewardY = 424f.AdjustPreserveAspectRatio().AdjustPreserveAspectRatio();
        }

        public void ConfigurePurchase(
            int index, 
            int value)
        {
            TotalAvailable = false;

            Description = WidenSpaces(Data.PurchaseCaption.Text);

            DecisionText = string.Format("{0}  x  {1:N0}R", index, value);
            DecisionY = 354f.AdjustPreserveAspectRatio().AdjustPreserveAspectRatio();
        }

        /// <summary>
        /// Returns at once after any decision-setting Configure method has run. Otherwise it looks
        /// up each id through MAC.GB and sums LB: duplicate ids count once per occurrence, and an
        /// empty array gives "0R".
        /// </summary>
        public void ConfigureMultiSelectTotal()
        {
            if (!TotalAvailable)
            {
                return;
            }

            var total = MultiSelectHazardIds.Select(id => MAC.GB(id)).Select(hazard => hazard.LB).Sum();

            Description = WidenSpaces(Data.TotalCaption.Text);
            DecisionText = total.ToString("N0") + "R";
            DecisionY = 440f.AdjustPreserveAspectRatio().AdjustPreserveAspectRatio();
        }

        /// <summary>
        /// Replaces each run of one or more spaces with exactly two, so "a b   c" becomes "a  b
        /// c". Tabs and other whitespace are left alone.
        /// </summary>
        string WidenSpaces(string value)
        {
            return new Regex("[ ]{1,}").Replace(value, "  ");
        }

        /// <summary>
        /// Three types map to fixed icons. Any other type turns IconActive off and leaves Icon
        /// unassigned.
        /// </summary>
        void SetIcon(
            VVC type)
        {
            IconActive = true;
           
            switch (type)
            {
                case VVC.DANCING_WIRES:
                    Icon = AR.AB;
                    break;
                case VVC.ELECTROCHICKEN:
                    Icon = AR.DB;
                    break;
                case VVC.ELECTROPIGEON:
                    Icon = AR.BB;
                    break;
                default:
                    IconActive = false;
                    break;
            }
        }
    }
}
