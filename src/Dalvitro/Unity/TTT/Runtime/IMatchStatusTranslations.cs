namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IMatchStatusTranslations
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
        JWF KB { get; }
    }
}
