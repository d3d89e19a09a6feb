namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The path a hit gives the ball.
    /// </summary>
    public interface NXB
    {
    }
}
