/*
 * Supplies the display name of each bat skin, thirty-eight named members in all, including NoSkin
 * for the empty choice. Unlike the numbered bat data, skins are addressed by name, so there is no
 * index series to keep in step.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IBatSkinDataTranslations
   {
      // Bat skins
      LocalText NoSkin { get; }
      LocalText Brofist { get; }
      LocalText OldGlory { get; }
      LocalText Shazzam { get; }
      LocalText PugLife { get; }
      LocalText CapNCorellis { get; }
      LocalText BackOfTheNet { get; }
      LocalText WhoDatNinja { get; }
      LocalText BlameTheController { get; }
      LocalText WiffWaff { get; }
      LocalText TonyLeMesmer { get; }
      LocalText FiveStars { get; }
      LocalText CansOfPower { get; }
      LocalText TheUnion { get; }
      LocalText SkullFace { get; }
      LocalText StarPower { get; }
      LocalText LeCoqGaulois { get; }
      LocalText WebDeveloper { get; }
      LocalText DoubleRainbow { get; }
      LocalText Bundesadler { get; }
      LocalText LuchaLibre { get; }
      LocalText GrumpyBat { get; }
      LocalText TargetThis { get; }
      LocalText RocketRacket { get; }
      LocalText Lollipoplicious { get; }
      LocalText NeedABiggerBat { get; }
      LocalText Burn { get; }
      LocalText TheBoxer { get; }
      LocalText OhCanada { get; }
      LocalText EvilKnight { get; }
      LocalText IceCream { get; }
      LocalText SantaBat { get; }
      LocalText Auriverde { get; }
      LocalText AlBayrak { get; }
      LocalText Gold { get; }
      LocalText PrettyInPink { get; }
      LocalText TrueBlue { get; }
      /// <summary>
      /// Every implementing class must supply each member, so adding a skin here stops compilation
      /// until all of those classes provide its text.
      /// </summary>
      LocalText LanrimexChamp { get; }
   }
}
