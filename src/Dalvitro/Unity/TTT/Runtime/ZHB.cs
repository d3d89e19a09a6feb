namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A shot chosen for a player: SC allows slow motion on it and TC is the side it goes to.
    /// </summary>
    public interface ZHB
    {
        bool SC { get; set; }

        HYC TC { get; set; }
    }
}
