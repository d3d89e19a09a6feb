namespace Dalvitro.Unity.TTT.Runtime
{
    public interface ZDF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
    }
}
