/*
 * Strips every match of the mask regex from a value, so a mask of [^0-9] leaves only digits.
 */
using System.Text.RegularExpressions;

namespace Dalvitro.Unity.Behaviours.Inputs
{
	public class KeyboardInputValidator
	{
		private readonly Regex regex;

		public KeyboardInputValidator(string mask)
		{
			regex = new Regex(mask);
		}

		public string Validate(string value)
		{
			return regex.Replace(value, "");
		}
	}
}
