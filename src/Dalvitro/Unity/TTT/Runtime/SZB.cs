namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The tier of a career competition: club, national, international and world.
    /// </summary>
    public enum SZB
    {
        AB,
        BB,
        CB,
        DB
    }
}
