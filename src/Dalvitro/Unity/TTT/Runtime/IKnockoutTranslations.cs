namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IKnockoutTranslations
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
    }
}
