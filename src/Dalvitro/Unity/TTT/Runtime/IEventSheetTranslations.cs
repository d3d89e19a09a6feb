/*
 * Declares ten get-only LocalizedText properties, AB through JB; implementers supply each one and
 * callers cannot assign them.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IEventSheetTranslations
    {
        LocalizedText AB { get; }
        LocalizedText BB { get; }
        LocalizedText CB { get; }
        LocalizedText DB { get; }
        LocalizedText EB { get; }
        LocalizedText FB { get; }
        LocalizedText GB { get; }
        LocalizedText HB { get; }
        LocalizedText IB { get; }
        LocalizedText JB { get; }
    }
}
