/*
 * Declares seven get-only LocalizedText properties, AB through GB, the same member set as
 * ICareerControllerTranslations.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IMatchResultsTranslations
    {
        LocalizedText AB { get; }
        LocalizedText BB { get; }
        LocalizedText CB { get; }
        LocalizedText DB { get; }
        LocalizedText EB { get; }
        LocalizedText FB { get; }
        LocalizedText GB { get; }
    }
}
