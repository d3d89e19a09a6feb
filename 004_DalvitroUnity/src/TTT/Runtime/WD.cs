namespace Dalvitro.Unity.TTT.Runtime
{
    public interface WD<A>
    {
        bool PB { get; }

        bool QB { get; }

        A RB();

        void SB();
    }
}
