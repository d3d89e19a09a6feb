/*
 * Turns a bat skin model into display strings for its currency code and price.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.UI.BatSkinSelector.PointOfSaleDialogs
{
    public class SkinPointOfSaleOfferDialogVM
    {
        private readonly BatSkin batSkin;

        public SkinPointOfSaleOfferDialogVM(BatSkin batSkin)
        {
            this.batSkin = batSkin;
        }

        public string DisplayCcyCode
        {
            // Upper-cases the code, yielding an empty string when the code is null or empty.
            get { return !batSkin.CcyCode.IsNullOrEmpty() ? batSkin.CcyCode.ToUpper() : ""; }
        }

        public string DisplayPrice
        {
            get
            {
                // Price is held in hundredths, so 499 becomes 4.99 and is then formatted with two
                // decimal places.
                return "{0:N2}".Fill(batSkin.Price.HasValue ? batSkin.Price.Value / 100.0m : (decimal?) null);
            }
        }

        public bool HasPrice
        {
            get { return batSkin.Price.HasValue; }
        }

        public ushort SkinId
        {
            get { return batSkin.Id; }
        }
    }
}
