namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   /// <summary>
   /// Holds texts shared across screens: buttons and prompts, placing labels and ordinals.
   /// </summary>
   public interface ICommonTranslations
   {
      LocalText AddXSeconds { get; }
      LocalText AddXSecondsNoWhiteSpace { get; }
      LocalText Arcade { get; }
      LocalText Back { get; }
      LocalText Cancel { get; }
      LocalText Continue { get; }
      /// <summary>
      /// Default_Name is the only member here with an underscore in its name, so it must be
      /// referenced as spelled.
      /// </summary>
      LocalText Default_Name { get; }
      LocalText Demo { get; }
      LocalText Feedback { get; }
      LocalText Finalist { get; }
      LocalText Forum { get; }
      LocalText Loading { get; }
      LocalText No { get; }
      LocalText Ok { get; }
      LocalText Play { get; }
      LocalText PrivacyPolicy { get; }
      LocalText QuarterFinalist { get; }
      LocalText Quit { get; }
      LocalText Ready { get; }
      LocalText Restart { get; }
      LocalText Resume { get; }
      LocalText Select { get; }
      LocalText SemiFinalist { get; }
      LocalText Timeout { get; }
      LocalText Try { get; }
      LocalText UpdateNow { get; }
      LocalText Waiting { get; }
      LocalText Yes { get; }
      /// <summary>
      /// The ordinals First to Sixth and the placings FirstPlace to SixthPlace form two separate
      /// six-item series, so a placing up to sixth can be shown in either form.
      /// </summary>
      LocalText First { get; }
      LocalText Second { get; }
      LocalText Third { get; }
      LocalText Fourth { get; }
      LocalText Fifth { get; }
      LocalText Sixth { get; }
      LocalText FirstPlace { get; }
      LocalText SecondPlace { get; }
      LocalText ThirdPlace { get; }
      /// <summary>
      /// The member is spelled ForthPlace and must be referenced that way.
      /// </summary>
      LocalText ForthPlace { get; }
      LocalText FifthPlace { get; }
      LocalText SixthPlace { get; }
   }
}
