/*
 * Declares eighteen read-only LocalizedText getters, AB through RB, that form one set of
 * translated texts. An implementer supplies each text, and callers read it by its property.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface ILeagueTableTranslations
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
        LocalizedText KB { get; }
        LocalizedText LB { get; }
        LocalizedText MB { get; }
        LocalizedText NB { get; }
        LocalizedText OB { get; }
        LocalizedText PB { get; }
        LocalizedText QB { get; }
        LocalizedText RB { get; }
    }
}
