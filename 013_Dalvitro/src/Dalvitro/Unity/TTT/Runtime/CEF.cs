namespace Dalvitro.Unity.TTT.Runtime
{
    public interface CEF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
    }
}
