/*
 * Declares four read-only LocalizedText properties, AB through DB, for implementers to supply.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface ICareerEventsSquaresTranslations
    {
        LocalizedText AB { get; }
        LocalizedText BB { get; }
        LocalizedText CB { get; }
        LocalizedText DB { get; }
    }
}
