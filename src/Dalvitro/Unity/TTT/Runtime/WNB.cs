namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The preference store under the name its callers use; its members are IKeyValueStore's.
    /// </summary>
    public interface WNB : IKeyValueStore
    {
    }
}
