/*
 * Declares two read-only LocalizedText properties, AB and BB, that an implementing class supplies.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IArcadeViewTranslations
    {
        LocalizedText AB { get; }
        LocalizedText BB { get; }
    }
}
