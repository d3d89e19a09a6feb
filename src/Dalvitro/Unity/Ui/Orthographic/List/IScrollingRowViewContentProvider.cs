/*
 * Supplies the row count and updates a row's content in place; because of the ref parameter, the
 * current content object can be replaced.
 */
namespace Dalvitro.Unity.Ui.Orthographic.List
{
	public interface IScrollingRowViewContentProvider
	{
		int RowCount { get; }

		void UpdateContent(int dataIndex, IListRenderer renderer, ref IScrollingRowViewContent currentContent);
	}
}
