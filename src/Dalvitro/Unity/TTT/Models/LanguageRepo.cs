/*
 * Maps supported language codes to Language values, gives those values value equality, and lists
 * the supported codes. It also drives a point-of-sale purchase through its dialogs and callbacks.
 * LanguageRepo and SupportedLanguages use the same short codes, and each Language carries a code
 * from the flag table. PurchaseRequest keeps the dialog currently on screen in one field. Its
 * methods are therefore meant to follow the purchase flow: offer first, then accept or decline,
 * then success or failure.
 */
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.RemoteConfig;

namespace Dalvitro.Unity.TTT.Models
{
    public class LanguageRepo : ILanguageRepo
    {
        /// <summary>
        /// Every property builds a new instance on each read, so compare languages with Equals, not
        /// by reference.
        /// </summary>
        public Language BrazilianPortuguese => new Language("ptbr", "pt-BR", 32);
        public Language ChineseSimplified => new Language("zhcn", "zh-CN", 46);
        public Language ChineseTraditional => new Language("zhtw", "zh-TW", 46);
        public Language English => new Language("en", "en-GB", 232);
        public Language French => new Language("fr", "fr-FR", 76);
        public Language German => new Language("de", "de-DE", 83);
        public Language Italian => new Language("it", "it-IT", 109);
        public Language Japanese => new Language("ja", "ja-JP", 111);
        public Language Korean => new Language("ko", "ko-KR", 118);
        public Language Russian => new Language("ru", "ru-RU", 181);
        public Language Spanish => new Language("es", "es-ES", 206);
        public Language Turkish => new Language("tr", "tr-TR", 225);

        /// <summary>
        /// An unrecognised or null code logs a warning and falls back to English rather than
        /// failing.
        /// </summary>
        public Language GetByCountry(string code)
        {
            switch (code)
            {
                case SupportedLanguages.BrazilianPortuguese:
                    return BrazilianPortuguese;
                case SupportedLanguages.ChineseSimplified:
                    return ChineseSimplified;
                case SupportedLanguages.ChineseTraditional:
                    return ChineseTraditional;
                case SupportedLanguages.English:
                    return English;
                case SupportedLanguages.French:
                    return French;
                case SupportedLanguages.German:
                    return German;
                case SupportedLanguages.Italian:
                    return Italian;
                case SupportedLanguages.Japanese:
                    return Japanese;
                case SupportedLanguages.Korean:
                    return Korean;
                case SupportedLanguages.Russian:
                    return Russian;
                case SupportedLanguages.Spanish:
                    return Spanish;
                case SupportedLanguages.Turkish:
                    return Turkish;
                default:
                    M.LogWarning("Unsupported language requested: " + code);
                    return English;
            }
        }
    }
    
    /// <summary>
    /// Two instances are equal when country, culture and flag all match.
    /// </summary>
    public class Language : System.IEquatable<Language>
	{
        public Language(string country, string culture, ushort flag)
        {
            Country = country;
            Culture = culture;
            Flag = flag;
        }

        public string Country { get; private set; }
        public string Culture { get; private set; }
        public ushort Flag { get; private set; }

        public bool Equals(Language other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            return string.Equals(Country, other.Country) && string.Equals(Culture, other.Culture) && Flag == other.Flag;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) 
                return false;
            
            if (ReferenceEquals(this, obj)) 
                return true;

            // Requires an exact type match, so an instance of a subclass never equals a base
            // Language.
            if (obj.GetType() != GetType())
                return false;

            return Equals((Language) obj);
        }

        public override int GetHashCode()
        {
            // Unchecked lets the multiplication by 397 wrap on overflow. Null strings contribute
            // 0, so equal instances always hash alike.
            unchecked
            {
                return (((Country != null ? Country.GetHashCode() : 0) * 397) ^ (Culture != null ? Culture.GetHashCode() : 0)) * 397 ^ Flag.GetHashCode();
            }
        }
    }

    /// <summary>
    /// Carries one product's id, price and currency, plus the dialog factories and outcome
    /// callbacks that the purchase flow triggers through the methods below.
    /// </summary>
    public class PurchaseRequest
    {
        private readonly System.Func<IPointOfSaleOfferDialog> createOfferDialog;
        private readonly System.Action onComplete;
        private readonly System.Action onFail;
        private readonly System.Action onSuccess;
		private readonly System.Func<IPointOfSaleSuccessDialog> createSuccessDialog;
		
	    /// <summary>
	    /// Holds the offer dialog at first and is replaced by the success dialog in Succeeded.
	    /// </summary>
	    private IPointOfSaleDialog dialog;
        
        public PurchaseRequest(string productId, uint? price, string ccyCode, 
            System.Func<IPointOfSaleOfferDialog> offerDialog, System.Func<IPointOfSaleSuccessDialog> successDialog,
            System.Action onSuccess, System.Action onFail, System.Action onComplete)
        {
            ProductId = productId;
            Price = price;
            CcyCode = ccyCode;
			createOfferDialog = offerDialog;
			createSuccessDialog = successDialog;
			this.onSuccess = onSuccess;
            this.onFail = onFail;
            this.onComplete = onComplete;    
        }

        public string CcyCode { get; private set; }
        public uint? Price { get; private set; }
        public string ProductId { get; private set; }

        /// <summary>
        /// Expects DisplayOfferDialog to have set the dialog. It fires no callback, leaving the
        /// outcome to Succeeded or Failed.
        /// </summary>
        public void Accepted()
        {
            dialog.CloseAndDispose();
        }

        public void Completed()
        {
            onComplete();
        }

        /// <summary>
        /// Runs onFail before closing the dialog, and onComplete last.
        /// </summary>
        public void Declined()
        {
            onFail();

            if (dialog != null)
                dialog.CloseAndDispose();

            onComplete();
        }

        public void DisplayOfferDialog(System.Action onAccept, System.Action onDecline)
        {
	        var d = createOfferDialog();
            dialog = d;
			d.Show(onAccept, onDecline);
        }

        /// <summary>
        /// Unlike Declined and IapsAreDisabled, this does not run onComplete; Completed exists to
        /// fire it separately.
        /// </summary>
        public void Failed()
        {
            onFail();
            if (dialog != null)
                dialog.HideAndDispose();
        }

        public void IapsAreDisabled()
        {
            onFail();
            
            if (dialog != null) 
				dialog.HideAndDispose();
			
            onComplete();
        }

		/// <summary>
		/// The success dialog is created before onSuccess runs. onComplete waits until the user
		/// closes that dialog, which is closed through the dialog field.
		/// </summary>
		public void Succeeded()
        {
            if (dialog != null)
                dialog.HideAndDispose();

            var successDialog = createSuccessDialog();
            onSuccess();

            dialog = successDialog;
            successDialog.Show(() =>
            {
                dialog.CloseAndDispose();
                onComplete();
            });
        }
    }
    
    public static class SupportedLanguages
    {
        public const string BrazilianPortuguese = "ptbr";
        public const string ChineseSimplified = "zhcn";
        public const string ChineseTraditional = "zhtw";
        public const string English = "en";
        public const string French = "fr";
        public const string German = "de";
        public const string Italian = "it";
        public const string Japanese = "ja";
        public const string Korean = "ko";
        public const string Russian = "ru";
        public const string Spanish = "es";
        public const string Turkish = "tr";

        /// <summary>
        /// Needs an exact, case-sensitive match against the constants; null returns false.
        /// </summary>
        public static bool IsSupported(string lang)
        {
            switch (lang)
            {
                case BrazilianPortuguese:
                case ChineseSimplified:
                case ChineseTraditional:
                case English:
                case French:
                case German:
                case Italian:
                case Japanese:
                case Korean:
                case Russian:
                case Spanish:
                case Turkish:
                    return true;
                default:
                    return false;
            }
        }
    }
}
