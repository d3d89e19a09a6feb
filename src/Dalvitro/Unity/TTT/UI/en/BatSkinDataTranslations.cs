/*
 * Supplies the English names of the bat skins, one read-only property per skin, each returning a
 * new LocalText on every read. Only NoSkin is drawn from a Text member. Every named skin is an
 * inline string literal marked DoNotTranslate, so its wording lives in this class alone. Property
 * names give the shape of the text but not its exact spelling. For example, Burn yields "Burn!",
 * Gold yields "Gold!", and CapNCorellis yields "Cap'n Corelli's" with apostrophes and spaces.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en {

    /// <summary>
    /// To add a skin, follow the existing pattern: a short comment with the property name, the
    /// DoNotTranslate attribute, then an expression-bodied property wrapping the literal display
    /// name. NoSkin is the exception; it uses Text.BatSkinData_NoSkin and carries no attribute.
    /// Spaces and punctuation in the literals are part of the displayed name, so "Who Dat Ninja"
    /// and "Need A Bigger Bat" keep their title-case spacing. Property names have no spaces and do
    /// not need to match the text letter for letter.
    /// </summary>
    public class BatSkinDataTranslations : IBatSkinDataTranslations {

        // NoSkin
        public LocalText NoSkin => new LocalText(Text.BatSkinData_NoSkin);

        // Brofist
        [DoNotTranslate]
        public LocalText Brofist => new LocalText("Brofist");

        // OldGlory
        [DoNotTranslate]
        public LocalText OldGlory => new LocalText("Old Glory");

        // Shazzam
        [DoNotTranslate]
        public LocalText Shazzam => new LocalText("Shazzam");

        // PugLife
        [DoNotTranslate]
        public LocalText PugLife => new LocalText("Pug Life");

        // CapNCorellis
        [DoNotTranslate]
        public LocalText CapNCorellis => new LocalText("Cap'n Corelli's");

        // BackOfTheNet
        [DoNotTranslate]
        public LocalText BackOfTheNet => new LocalText("Back Of The Net");

        // WhoDatNinja
        [DoNotTranslate]
        public LocalText WhoDatNinja => new LocalText("Who Dat Ninja");

        // BlameTheController
        [DoNotTranslate]
        public LocalText BlameTheController => new LocalText("Blame The Controller");

        // WiffWaff
        [DoNotTranslate]
        public LocalText WiffWaff => new LocalText("Wiff Waff");

        // TonyLeMesmer
        [DoNotTranslate]
        public LocalText TonyLeMesmer => new LocalText("Tony Le Mesmer");

        // FiveStars
        [DoNotTranslate]
        public LocalText FiveStars => new LocalText("Five Stars");

        // CansOfPower
        [DoNotTranslate]
        public LocalText CansOfPower => new LocalText("Cans Of Power");

        // TheUnion
        [DoNotTranslate]
        public LocalText TheUnion => new LocalText("The Union");

        // SkullFace
        [DoNotTranslate]
        public LocalText SkullFace => new LocalText("Skull Face");

        // StarPower
        [DoNotTranslate]
        public LocalText StarPower => new LocalText("Star Power");

        // LeCoqGaulois
        [DoNotTranslate]
        public LocalText LeCoqGaulois => new LocalText("Le Coq Gaulois");

        // WebDeveloper
        [DoNotTranslate]
        public LocalText WebDeveloper => new LocalText("Web Developer");

        // DoubleRainbow
        [DoNotTranslate]
        public LocalText DoubleRainbow => new LocalText("Double Rainbow");

        // Bundesadler
        [DoNotTranslate]
        public LocalText Bundesadler => new LocalText("Bundesadler");

        // LuchaLibre
        [DoNotTranslate]
        public LocalText LuchaLibre => new LocalText("Lucha Libre");

        // GrumpyBat
        [DoNotTranslate]
        public LocalText GrumpyBat => new LocalText("Grumpy Bat");

        // TargetThis
        [DoNotTranslate]
        public LocalText TargetThis => new LocalText("Target This");

        // RocketRacket
        [DoNotTranslate]
        public LocalText RocketRacket => new LocalText("Rocket Racket");

        // Lollipoplicious
        [DoNotTranslate]
        public LocalText Lollipoplicious => new LocalText("Lollipoplicious");

        // NeedABiggerBat
        [DoNotTranslate]
        public LocalText NeedABiggerBat => new LocalText("Need A Bigger Bat");

        // Burn
        [DoNotTranslate]
        public LocalText Burn => new LocalText("Burn!");

        // TheBoxer
        [DoNotTranslate]
        public LocalText TheBoxer => new LocalText("The Boxer");

        // OhCanada
        [DoNotTranslate]
        public LocalText OhCanada => new LocalText("Oh Canada");

        // EvilKnight
        [DoNotTranslate]
        public LocalText EvilKnight => new LocalText("Evil Knight");

        // IceCream
        [DoNotTranslate]
        public LocalText IceCream => new LocalText("Ice Cream");

        // SantaBat
        [DoNotTranslate]
        public LocalText SantaBat => new LocalText("Santa Bat");

        // Auriverde
        [DoNotTranslate]
        public LocalText Auriverde => new LocalText("Auriverde");

        // AlBayrak
        [DoNotTranslate]
        public LocalText AlBayrak => new LocalText("Al Bayrak");

        // Gold
        [DoNotTranslate]
        public LocalText Gold => new LocalText("Gold!");

        // PrettyInPink
        [DoNotTranslate]
        public LocalText PrettyInPink => new LocalText("Pretty In Pink");

        // TrueBlue
        [DoNotTranslate]
        public LocalText TrueBlue => new LocalText("True Blue");

        // LanrimexChamp
        [DoNotTranslate]
        public LocalText LanrimexChamp => new LocalText("Lanrimex Champ");

    }

}
