namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Base of the behaviours of this namespace: Dalvitro's behaviour with its overridable hooks.
    /// </summary>
    public abstract class BaseBehaviour : Dalvitro.Unity.Behaviours.DalvitroBehaviour
    {
    }
}
