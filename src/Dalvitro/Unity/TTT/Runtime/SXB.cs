namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The spin a hit gives the ball.
    /// </summary>
    public interface SXB
    {
    }
}
