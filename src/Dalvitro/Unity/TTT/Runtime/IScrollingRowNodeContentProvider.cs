namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Fills list rows: the row count, and the content for a data index, reusing the row's current
    /// content where it can.
    /// </summary>
    public interface IScrollingRowNodeContentProvider
    {
        int RowCount { get; }

        void UpdateContent(int dataIndex, IListNodeRenderer renderer, ref IScrollingRowNodeContent currentContent);
    }
}
