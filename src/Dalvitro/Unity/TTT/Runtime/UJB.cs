namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary> Smash object. </summary>
    public sealed class UJB : CD { }
}
