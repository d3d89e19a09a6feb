namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// This holds two read-only JWF lookups.
    /// </summary>
    public interface TZE
    {
        JWF AB { get; }
        JWF BB { get; }
    }
}
