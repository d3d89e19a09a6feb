namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IAudioSheetTranslations
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
    }
}
