namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Marks a screen controller, which is tracked by its type.
    /// </summary>
    public interface ECB
    {
    }
}
