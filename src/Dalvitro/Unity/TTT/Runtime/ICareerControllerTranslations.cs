namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// This holds seven read-only JWF lookups.
    /// </summary>
    public interface ICareerControllerTranslations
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
