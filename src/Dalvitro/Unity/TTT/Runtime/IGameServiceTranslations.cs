/*
 * Has the same members as IEventSheetTranslations, AB through JB as LocalizedText getters, but the
 * two are separate types, so a class has to declare both to be used as either.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// This holds ten read-only JWF lookups.
    /// </summary>
    public interface IGameServiceTranslations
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
