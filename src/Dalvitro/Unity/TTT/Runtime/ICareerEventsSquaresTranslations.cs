namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// This holds four read-only JWF lookups.
    /// </summary>
    public interface ICareerEventsSquaresTranslations
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
    }
}
