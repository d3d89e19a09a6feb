/*
 * Declares seven read-only LocalizedText properties, AB through GB, each of which the implementer
 * supplies.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface ICareerControllerTranslations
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
