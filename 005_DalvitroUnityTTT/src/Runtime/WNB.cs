namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The preference store under the name its callers use; its members are CT's.
    /// </summary>
    public interface WNB : CT
    {
    }
}
