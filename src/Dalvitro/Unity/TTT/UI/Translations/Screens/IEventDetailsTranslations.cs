namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   /// <summary>
   /// Field labels for the event details panel.
   /// </summary>
   public interface IEventDetailsTranslations
   {
      /// <summary>
      /// Note: this is the venue, you'll play in, not the game you're about to play
      /// </summary>
      LocalText ArenaTitle { get; }
      LocalText Challenge { get; }
      LocalText Challenger { get; }
      LocalText EventType { get; }
      LocalText GameStyle { get; }
      LocalText MiniGame { get; }
      LocalText SessionCoach { get; }
      LocalText SessionDetails { get; }
      LocalText SpecialGuest { get; }
      LocalText Throwdown { get; }
      LocalText TopPrize { get; }
      LocalText Tournament { get; }
      LocalText Training { get; }
   }
}
