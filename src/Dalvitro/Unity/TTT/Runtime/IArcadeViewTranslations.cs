namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// This holds two read-only JWF lookups.
    /// </summary>
    public interface IArcadeViewTranslations
    {
        JWF AB { get; }
        JWF BB { get; }
    }
}
