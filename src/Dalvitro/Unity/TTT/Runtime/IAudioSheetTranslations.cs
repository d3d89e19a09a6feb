/*
 * Declares five get-only LocalizedText properties, AB through EB, with no setters.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IAudioSheetTranslations
    {
        LocalizedText AB { get; }
        LocalizedText BB { get; }
        LocalizedText CB { get; }
        LocalizedText DB { get; }
        LocalizedText EB { get; }
    }
}
