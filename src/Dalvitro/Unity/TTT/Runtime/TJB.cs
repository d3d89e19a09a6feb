namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary> Smash object. </summary>
    public sealed class TJB : CD { }
}
