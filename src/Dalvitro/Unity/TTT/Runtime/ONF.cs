namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Terminal state after the connection is lost; handles no further events.
    /// </summary>
    public sealed class ONF : XIF
    {
        public ONF(HNF owner) : base(owner)
        {
        }
    }
}
