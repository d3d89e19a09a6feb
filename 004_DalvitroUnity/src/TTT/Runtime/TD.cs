namespace Dalvitro.Unity.TTT.Runtime
{
    public interface TD : QD
    {
        YK UM { get; }

        float VM { get; set; }
    }
}
