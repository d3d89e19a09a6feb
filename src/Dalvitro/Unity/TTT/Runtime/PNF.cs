namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Terminal state after the opponent quits.
    /// </summary>
    public sealed class PNF : XIF
    {
        public PNF(HNF owner) : base(owner)
        {
        }
    }
}
