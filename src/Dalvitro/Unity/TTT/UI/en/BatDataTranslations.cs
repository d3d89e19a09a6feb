/*
 * Supplies English text for the bats in two parallel groups. Descriptions come from Text members,
 * and names are inline literals tagged DoNotTranslate. Both groups use suffixes 000 to 008, so
 * each index has one description and one name. Every property builds a new LocalText on each read,
 * with no caching.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en {

    public class BatDataTranslations : IBatDataTranslations {

        /// <summary>
        /// Each description reads the BatData_Description_ Text member with the same suffix. Adding
        /// a bat means adding that member as well as a matching Name_ property.
        /// </summary>
        public LocalText Description_000 => new LocalText(Text.BatData_Description_000);
        public LocalText Description_001 => new LocalText(Text.BatData_Description_001);
        public LocalText Description_002 => new LocalText(Text.BatData_Description_002);
        public LocalText Description_003 => new LocalText(Text.BatData_Description_003);
        public LocalText Description_004 => new LocalText(Text.BatData_Description_004);
        public LocalText Description_005 => new LocalText(Text.BatData_Description_005);
        public LocalText Description_006 => new LocalText(Text.BatData_Description_006);
        public LocalText Description_007 => new LocalText(Text.BatData_Description_007);
        public LocalText Description_008 => new LocalText(Text.BatData_Description_008);

        /// <summary>
        /// The names are written directly in the code rather than taken from Text, and each carries
        /// DoNotTranslate. Their case, digits and symbols, such as "lost &amp; found" or "SMASH
        /// 313", are exactly what the LocalText receives.
        /// </summary>
        [DoNotTranslate] public LocalText Name_000 => new LocalText("lost & found");
        [DoNotTranslate] public LocalText Name_001 => new LocalText("RAPID 5");
        [DoNotTranslate] public LocalText Name_002 => new LocalText("ATTACK 60");
        [DoNotTranslate] public LocalText Name_003 => new LocalText("SOLID 100");
        [DoNotTranslate] public LocalText Name_004 => new LocalText("SLICK 170");
        [DoNotTranslate] public LocalText Name_005 => new LocalText("ZING 195");
        [DoNotTranslate] public LocalText Name_006 => new LocalText("LOOPY 222");
        [DoNotTranslate] public LocalText Name_007 => new LocalText("SMASH 313");
        [DoNotTranslate] public LocalText Name_008 => new LocalText("the CREAM");

    }

}
