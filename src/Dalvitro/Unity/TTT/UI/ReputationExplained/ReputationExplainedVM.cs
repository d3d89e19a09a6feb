/*
 * Precomputes what the reputation explanation footer needs, picking one of two layouts depending
 * on whether every career event is already unlocked; the view reads these properties while
 * building its footer.
 */
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.UI.ReputationExplained
{
	public class ReputationExplainedVM
	{
		public Point? FooterPosition {get; private set;}
		public LocalText FooterText { get; private set;}
		public bool HaveAllEventsBeenUnlocked { get; private set;}
		public string ThresholdFormatted { get; private set;}
		public IFont FooterFont { get; private set;}
		public float FooterFontSize { get; private set;}
		public float FooterFontStrokedSize { get; private set;}
		public Point? FooterTextPos { get; private set;}
		public TextAnchor2 FooterTextPosAnchor { get; private set;}
		public TextAlignment2 FooterTextPosAlignement { get; private set;}

		public ReputationExplainedVM(uint reputation, int max, IReputationExplainedTranslations translations)
		{
			// Subtracting a uint from an int promotes both to long, so a reputation above max
			// gives a negative number instead of wrapping; e.g. max 5000 and reputation 1200
			// format as 3,800, with the culture's group separator and no decimals.
			ThresholdFormatted = (max - reputation).ToString("N0");
			HaveAllEventsBeenUnlocked = CareerEventProvider.HaveAllEventsBeenUnlocked();

			// The all-unlocked layout centres a single unstroked message, while the other
			// right-aligns its text so the view can place the remaining amount beside it.
			if(HaveAllEventsBeenUnlocked)
			{
				FooterPosition = new SPoint(297.5f, 228);
				FooterText = translations.FooterAll;
				FooterTextPos = FooterText.GetSPointOr(50, 15);
				FooterTextPosAnchor = TextAnchor2.MiddleCenter;
				FooterTextPosAlignement = TextAlignment2.Center;
				FooterFont = Fonts.TrebuchetMs;
				FooterFontSize = 28f.SX();
				FooterFontStrokedSize = 0f;
			}
			else
			{
				FooterPosition = new SPoint(360, 228);
				FooterText = translations.FooterText;
				FooterTextPos = FooterText.GetSPointOr(220, 15);
				FooterTextPosAnchor = TextAnchor2.MiddleRight;
				FooterTextPosAlignement = TextAlignment2.Right;
				FooterFont = Fonts.CooperBlackBt;
				FooterFontSize = 26f.SX();
				FooterFontStrokedSize = 4f.SX();
			}
		}
	}
}
