namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// This holds ten read-only JWF lookups.
    /// </summary>
    public interface IGameServiceTranslations
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
        JWF HB { get; }
        JWF IB { get; }
        JWF JB { get; }
    }
}
