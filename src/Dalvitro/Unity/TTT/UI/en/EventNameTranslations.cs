/*
 * Maps event indexes to English event titles for IEventNameTranslations. Twelve properties each
 * wrap a Text entry in a new LocalText, and GetTitle turns an integer index into the Text of one
 * of them through a switch. The second title of each pair reads an EventName_ entry numbered like
 * its index in GetTitle; for example, AccuracyZones2Title uses EventName_18 and is returned for
 * index 18.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class EventNameTranslations : IEventNameTranslations
	{
		public LocalText AccuracyZones1Title { get { return new LocalText(Text.EventName_AccuracyZones1Title); } }
		public LocalText AccuracyZones2Title { get { return new LocalText(Text.EventName_18); } }
		public LocalText HalfTable1Title { get { return new LocalText(Text.EventName_HalfTable1Title); } }
		public LocalText HalfTable2Title { get { return new LocalText(Text.EventName_22); } }
		public LocalText LittleHouses1Title { get { return new LocalText(Text.EventName_LittleHouses1Title); } }
		public LocalText LittleHouses2Title { get { return new LocalText(Text.EventName_25); } }
		public LocalText MostReturns1Title { get { return new LocalText(Text.EventName_MostReturns1Title); } }
		public LocalText MostReturns2Title { get { return new LocalText(Text.EventName_09); } }
		public LocalText Skittles1Title { get { return new LocalText(Text.EventName_Skittles1Title); } }
		public LocalText Skittles2Title { get { return new LocalText(Text.EventName_16); } }
		public LocalText Squares1Title { get { return new LocalText(Text.EventName_Squares1Title); } }
		public LocalText Squares2Title { get { return new LocalText(Text.EventName_20); } }

		/// <summary>
		/// Returns a plain string by reading a property and taking its Text, so every call builds a
		/// fresh LocalText.
		/// </summary>
		[DoNotTranslate]
		public string GetTitle(int index)
		{
			// Only the twelve listed indexes are mapped. The gaps, such as 1, 3, 5 and 6, and all
			// negative values fall through to the default below.
			switch (index)
			{
			case 0:
				{
					return AccuracyZones1Title.Text;
				}
			case 2:
				{
					return Skittles1Title.Text;
				}
			case 4:
				{
					return MostReturns1Title.Text;
				}
			case 7:
				{
					return LittleHouses1Title.Text;
				}
			case 9:
				{
					return MostReturns2Title.Text;
				}
			case 11:
				{
					return Squares1Title.Text;
				}
			case 13:
				{
					return HalfTable1Title.Text;
				}
			case 16:
				{
					return Skittles2Title.Text;
				}
			case 18:
				{
					return AccuracyZones2Title.Text;
				}
			case 20:
				{
					return Squares2Title.Text;
				}
			case 22:
				{
					return HalfTable2Title.Text;
				}
			case 25:
				{
					return LittleHouses2Title.Text;
				}
			}
			// Any unmapped index, such as 5 or -1, gets the AccuracyZones1Title text, the same as
			// index 0. A caller therefore cannot tell a miss from a real index 0.
			return AccuracyZones1Title.Text;
		}
	}
}
