
/*
 * Declares one read-only LocalText for each flag banner, so a caller gets a banner name by reading
 * the property for that flag and then its Text, as the results view models do with their own
 * translation interfaces. Each member is only a getter, and nothing here links a member to a
 * number or an index, so every lookup goes through these named properties.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Widget {
    //(Key (ChallengeCardBannerDataTranslatable)) 
    //Maps To       (I18N/ChallengeCardBannerDataTranslatable)
    public interface IFlagDataTranslations {
        /// <summary>
        /// Banner names for each flag. TableTennis, UnitedNationsOfMiletix and Pirate are entries
        /// that are not countries.
        /// </summary>
        LocalText TableTennis { get; }
        /// <summary>
        /// From here to Vietnam the countries run in alphabetical order, with one break near the
        /// end, so a country can usually be found at its alphabetical place in this run.
        /// </summary>
        LocalText Argentina { get; }
        LocalText Australia { get; }
        LocalText Austria { get; }
        LocalText Azerbaijan { get; }
        LocalText Belarus { get; }
        LocalText Belgium { get; }
        LocalText Brazil { get; }
        LocalText Bulgaria { get; }
        LocalText Canada { get; }
        LocalText Chile { get; }
        LocalText China { get; }
        LocalText Colombia { get; }
        LocalText CostaRica { get; }
        LocalText Croatia { get; }
        LocalText Cyprus { get; }
        LocalText CzechRepublic { get; }
        LocalText Denmark { get; }
        LocalText Ecuador { get; }
        LocalText Egypt { get; }
        LocalText Estonia { get; }
        LocalText Finland { get; }
        LocalText France { get; }
        LocalText Germany { get; }
        LocalText Greece { get; }
        LocalText HongKong { get; }
        LocalText Hungary { get; }
        LocalText Iceland { get; }
        LocalText India { get; }
        LocalText Indonesia { get; }
        LocalText Ireland { get; }
        LocalText Israel { get; }
        LocalText Italy { get; }
        LocalText Japan { get; }
        LocalText Kazakhstan { get; }
        LocalText Kuwait { get; }
        LocalText Latvia { get; }
        LocalText Lebanon { get; }
        LocalText Lithuania { get; }
        LocalText Luxembourg { get; }
        LocalText Malaysia { get; }
        LocalText Malta { get; }
        LocalText Mexico { get; }
        LocalText Netherlands { get; }
        LocalText NewZealand { get; }
        LocalText Norway { get; }
        LocalText Pakistan { get; }
        LocalText Paraguay { get; }
        LocalText Peru { get; }
        LocalText Philippines { get; }
        LocalText Poland { get; }
        LocalText Portugal { get; }
        LocalText Qatar { get; }
        LocalText Romania { get; }
        LocalText Russia { get; }
        LocalText SaudiArabia { get; }
        LocalText Singapore { get; }
        LocalText Slovenia { get; }
        LocalText SouthAfrica { get; }
        LocalText SouthKorea { get; }
        LocalText Spain { get; }
        LocalText Sweden { get; }
        LocalText Switzerland { get; }
        LocalText Taiwan { get; }
        LocalText Thailand { get; }
        LocalText Turkey { get; }
        LocalText UnitedArabEmirates { get; }
        LocalText UnitedKingdom { get; }
        /// <summary>
        /// UnitedStates is placed before Ukraine, which is the one break in the alphabetical run.
        /// </summary>
        LocalText UnitedStates { get; } 
        LocalText Ukraine { get; }
        LocalText Uruguay { get; }
        LocalText Vietnam { get; }
        /// <summary>
        /// The home nations are listed apart from UnitedKingdom, so each has a banner of its own.
        /// </summary>
        LocalText England { get; }
        LocalText Scotland { get; }
        LocalText Wales { get; }
        /// <summary>
        /// UnitedNationsOfMiletix and Pirate come after the home nations, outside the alphabetical
        /// run of countries.
        /// </summary>
        LocalText UnitedNationsOfMiletix { get; }
        LocalText Pirate { get; }
        /// <summary>
        /// Slovakia comes last, after the entries that are not countries. It is therefore missing
        /// from the alphabetical run, where it would otherwise sit between Singapore and Slovenia,
        /// so a search for a country should cover the whole list.
        /// </summary>
        LocalText Slovakia { get; }
    }
}
