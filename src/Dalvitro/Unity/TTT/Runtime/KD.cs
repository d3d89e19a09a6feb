namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Resolves a service by its type.
    /// </summary>
    public interface KD
    {
        T CB<T>();
    }
}
