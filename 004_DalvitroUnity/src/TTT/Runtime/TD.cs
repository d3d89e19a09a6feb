namespace Dalvitro.Unity.TTT.Runtime
{
    public interface TD : ISceneNode
    {
        YK UM { get; }

        float VM { get; set; }
    }
}
