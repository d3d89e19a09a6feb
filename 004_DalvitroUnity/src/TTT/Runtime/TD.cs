namespace Dalvitro.Unity.TTT.Runtime
{
    public interface TD : ISceneNode
    {
        Dimensions UM { get; }

        float VM { get; set; }
    }
}
