/*
 * Builds a pattern's log line: name padded to 20 characters, shot count two wide, power or a dash.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns
{
	using Dalvitro.Unity.Extensions;

	public class PatternToStringFormatter
	{
		public static string Format(string name, int shots, float? power = null)
		{
			var p = power == null ? "-" : power.Value.ToString();
			return "{0,-20}  s:{1,2}  p:{2}".Fill(name, shots, p);
		}
	}
}
