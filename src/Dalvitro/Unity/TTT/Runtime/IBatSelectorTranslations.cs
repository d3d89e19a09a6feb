namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IBatSelectorTranslations
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
    }
}
