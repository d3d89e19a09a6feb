/*
 * Supplies the English text for the career level screen; each getter wraps one Text entry in a new
 * LocalText on every read.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;


namespace Dalvitro.Unity.TTT.UI.en
{
	public class CareerLevelControllerTranslations : ICareerLevelControllerTranslations
	{
		/// <summary>
		/// Unlike the other four, this entry's key lacks the CareerLevelController_ prefix.
		/// </summary>
		public LocalText NewWeapon
		{
			get { return new LocalText(Text.New_Weapon); }
		}

		public LocalText TapAnyEventToEnter
		{
			get { return new LocalText(Text.CareerLevelController_TapAnyEventToEnter); }
		}

		public LocalText YouDidIt
		{
			get { return new LocalText(Text.CareerLevelController_YouDidIt); }
		}

		public LocalText YoureSoClose
		{
			get { return new LocalText(Text.CareerLevelController_YoureSoClose); }
		}

		public LocalText YourNextEventUnlocks
		{
			get { return new LocalText(Text.CareerLevelController_YourNextEventUnlocks); }
		}
	}
}
