/*
 * Returns the float for the language code in Settings.Profile.Language, and falls back to def when
 * that language's argument is null or the code is none of the seven listed.
 */
namespace Dalvitro.Unity.TTT.Translations
{
	public static class Lang
	{
		public static float Switch (float def, float? ja = null, float? ko = null, float? zhcn = null, float? zhtw = null, float? en = null, float? de = null, float? fr = null)
		{
			switch (Dalvitro.Unity.TTT.Data.Settings.Profile.Language) {
				case "zhcn":
					return zhcn ?? def;
				case "zhtw":
					return zhtw ?? def;
				case "ja":
					return ja ?? def;
				case "ko":
					return ko ?? def;
				case "en":
					return en ?? def;
				case "de":
					return de ?? def;
				case "fr":
					return fr ?? def;
				default:
					return def;
			}
		}		
	}
}
