namespace Dalvitro.Unity.TTT.Runtime
{
    public interface ODF
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
    }
}
