/*
 * Declares an interface of forty get-only LocalizedText properties, AB through NC, that an
 * implementing class must provide. Consumers read the values through this interface and cannot
 * assign them.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A caller that holds this interface can read every member but cannot replace any of them,
    /// because no setter is declared.
    /// </summary>
    public interface ICommonTranslations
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
        LocalizedText SB { get; }
        LocalizedText TB { get; }
        LocalizedText UB { get; }
        LocalizedText VB { get; }
        LocalizedText WB { get; }
        LocalizedText XB { get; }
        LocalizedText YB { get; }
        LocalizedText ZB { get; }
        /// <summary>
        /// The sequence wraps here: after ZB, the 26th member, naming restarts at AC with C as the
        /// second letter.
        /// </summary>
        LocalizedText AC { get; }
        LocalizedText BC { get; }
        LocalizedText CC { get; }
        LocalizedText DC { get; }
        LocalizedText EC { get; }
        LocalizedText FC { get; }
        LocalizedText GC { get; }
        LocalizedText HC { get; }
        LocalizedText IC { get; }
        LocalizedText JC { get; }
        LocalizedText KC { get; }
        LocalizedText LC { get; }
        LocalizedText MC { get; }
        /// <summary>
        /// NC is the 40th and last member.
        /// </summary>
        LocalizedText NC { get; }
    }
}
