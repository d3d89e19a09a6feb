/*
 * Supplies English labels for the event details screen through IEventDetailsTranslations. Each
 * property maps one-to-one onto an EventDetails_ entry in Text and returns a new LocalText each
 * time it is read, with no state kept between reads.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class EventDetailsTranslations : IEventDetailsTranslations
	{
		public LocalText ArenaTitle { get { return new LocalText(Text.EventDetails_ArenaTitle); } }
		public LocalText Challenge { get { return new LocalText(Text.EventDetails_Challenge); } }
		public LocalText Challenger { get { return new LocalText(Text.EventDetails_Challenger); } }
		public LocalText EventType { get { return new LocalText(Text.EventDetails_EventType); } }
		public LocalText GameStyle { get { return new LocalText(Text.EventDetails_GameStyle); } }
		public LocalText MiniGame { get { return new LocalText(Text.EventDetails_MiniGame); } }
		public LocalText SessionCoach { get { return new LocalText(Text.EventDetails_SessionCoach); } }
		public LocalText SessionDetails { get { return new LocalText(Text.EventDetails_SessionDetails); } }
		public LocalText SpecialGuest { get { return new LocalText(Text.EventDetails_SpecialGuest); } }
		/// <summary>
		/// Each getter allocates a new object on every read. A label that is shown repeatedly can
		/// be read once and its result kept. A new label needs a matching EventDetails_ entry in
		/// Text before its getter compiles.
		/// </summary>
		public LocalText Throwdown { get { return new LocalText(Text.EventDetails_Throwdown); } }
		public LocalText TopPrize { get { return new LocalText(Text.EventDetails_TopPrize); } }
		public LocalText Tournament { get { return new LocalText(Text.EventDetails_Tournament); } }
		public LocalText Training { get { return new LocalText(Text.EventDetails_Training); } }
	}
}
