namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Fills list rows: the row count, and the content for a data index, reusing the row's current
    /// content where it can.
    /// </summary>
    public interface GE
    {
        int FB { get; }

        void EB(int dataIndex, AE renderer, ref BE currentContent);
    }
}
