namespace Dalvitro.Unity.TTT.Runtime
{
    public interface ILeagueTableTranslations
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
        JWF LB { get; }
        JWF MB { get; }
        JWF NB { get; }
        JWF OB { get; }
        JWF PB { get; }
        JWF QB { get; }
        JWF RB { get; }
    }
}
