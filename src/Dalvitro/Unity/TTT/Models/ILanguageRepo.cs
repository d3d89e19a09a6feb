/*
 * Exposes exactly twelve languages as named read-only properties. It also has a lookup from a
 * country code string to a language, for callers that start from a code instead of a fixed choice.
 */
namespace Dalvitro.Unity.TTT.Models
{
  public interface ILanguageRepo
  {
      Language English { get; }

      Language French { get; }

      Language German { get; }

      Language Italian { get; }

      Language BrazilianPortuguese { get; }

      Language Russian { get; }

      Language Spanish { get; }

      Language Turkish { get; }

      Language Japanese { get; }

      Language Korean { get; }

      Language ChineseTraditional { get; }

      Language ChineseSimplified { get; }

      Language GetByCountry(string code);
  }
}
