namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    /// <summary>
    /// A single high score.
    /// </summary>
    public interface IHighScore
    {
        /// <summary>
        /// The native id of the high score.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// The value of the high score.
        /// </summary>
        int Value { get; }
    }
}
