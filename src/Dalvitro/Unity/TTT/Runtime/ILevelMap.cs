/*
 * Level map contracts. A map holds rows by index, has a width, a theme and a settable selected
 * index, and sets a tier per index. Add creates a row from an id, a position and a length. A row
 * maps an x coordinate to an index through IndexAt, and one overload takes a fallback index. The
 * view factory builds a row view from data, layout and style, with three callbacks for select,
 * locked and completed.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ILevelMap
	{
		ILevelRow this[int index] { get; }
		int Width { get; }
		MapTheme Theme { get; }
		int SelectedIndex { get; set; }
		int Count { get; }
		void SetTier(int index, Tier tier);
		ILevelRow Add(int id, int position, int length);
	}

	public interface ILevelRow
	{
		int Id { get; }
		int Position { get; set; }
		RowStyle Style { get; }
		int Count { get; }
		void Set(int index, int value);
		int IndexAt(float x);
		int IndexAt(float x, int fallback);
	}

	public interface IRowViewFactory
	{
		IRowView Create(RowData data, RowLayout layout, RowStyle style, Action onSelected, Action onLocked, Action onCompleted);
	}
}
