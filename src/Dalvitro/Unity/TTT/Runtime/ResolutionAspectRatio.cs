namespace Dalvitro.Unity.TTT.Runtime
{
    public enum ResolutionAspectRatio
    {
        /// <summary>
        /// AB means no preset ratio matched. BB, CB and DB map to 3:2, 4:3 and 16:9 presets in AdaptiveResolution.
        /// </summary>
        AB,
        BB,
        CB,
        DB
    }
}
