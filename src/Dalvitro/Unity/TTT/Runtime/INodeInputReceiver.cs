namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// An input receiver: the scene node whose hits it takes.
    /// </summary>
    public interface INodeInputReceiver
    {
        ISceneNode Node { get; }
    }
}
