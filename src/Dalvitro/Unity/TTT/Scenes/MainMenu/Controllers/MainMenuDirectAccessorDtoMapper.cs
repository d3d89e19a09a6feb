/*
 * Converts a main-menu direct-access object to a short string and back, so the entry point can be
 * stored and rebuilt later. Each known type has a numeric id, and career-binder access adds its
 * level as "2|level". Anything unrecognised maps to "0" and comes back as a plain
 * MainMenuDirectAccess.
 */
using System.Text.RegularExpressions;
using Dalvitro.Unity.TTT.Models;
using Match = System.Text.RegularExpressions.Match;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
	public static class MainMenuDirectAccessorDtoMapper
	{
		public static string ToDto(IMainMenuDirectAccess accessor)
		{
			if (accessor is ArcadeDirectAccess)
			{
				return "1";
			}
			// The level is written as its integer value; for example, a level cast from 1 gives
			// "2|1".
			if (accessor is CareerModeBinderDirectAccess2)
			{
				var binderAccess = (CareerModeBinderDirectAccess2)accessor;
				return "2|" + (int)binderAccess.TargetLevel;
			}
			if (accessor is CareerModeDirectAccess)
			{
				return "3";
			}
			if (accessor is QuickGameDirectAccess)
			{
				return "4";
			}
			// Accessors without an id here also produce "0". These include the options, table and
			// multiplayer ones.
			return "0";
		}

		public static IMainMenuDirectAccess FromDto(string s)
		{
			// The pattern is not anchored, so the first run of digits in the string becomes the
			// id. For "2|1", id is 2 and data is "1".
			var match = Regex.Match(s, @"(?<id>\d+)(\|(?<data>.+))?");
			if (!match.Success)
			{
				return new MainMenuDirectAccess();
			}
			int id = int.Parse(match.Groups["id"].Value);
			switch (id)
			{
				case 1:
					return new ArcadeDirectAccess();
				case 2:
					int level = 0;
					if (match.Groups["data"].Success)
					{
						// Non-numeric data leaves level at 0. loadFirstEvent is not encoded, so a
						// rebuilt binder accessor always has it false.
						int.TryParse(match.Groups["data"].Value, out level);
					}
					return new CareerModeBinderDirectAccess2((CareerLevel)level);
				case 3:
					return new CareerModeDirectAccess();
				case 4:
					return new QuickGameDirectAccess();
                default:
					return new MainMenuDirectAccess();
			}
		}
	}
}
