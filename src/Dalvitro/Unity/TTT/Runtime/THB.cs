namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Data kept as JSON: AD reads it back from an object and BD from an array entry.
    /// </summary>
    public interface THB
    {
        void AD(AOB json);

        void BD(DOB json);
    }
}
