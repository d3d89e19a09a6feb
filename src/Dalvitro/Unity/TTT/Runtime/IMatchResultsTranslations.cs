namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IMatchResultsTranslations
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
    }
}
