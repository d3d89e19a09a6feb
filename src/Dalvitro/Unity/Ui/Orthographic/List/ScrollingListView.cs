/*
 * Keeps a list of row slots under one off-screen group and moves them as a scroll position
 * changes. A Scroller on the visible group reports drag, release and click input, which is passed
 * on through the event fields to any subscribed handler. Display must be called first to create
 * the rows. After that, each scroll, stretch or spring method either moves the rows at once or
 * tweens a value on the visible group. On every tween step the value goes to a callback and then
 * to each row.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.Ui.Orthographic.List
{
	/// <summary>
	/// Owns the row slots, the scroller input and the tweens that animate them.
	/// </summary>
	public class ScrollingListView : IDisposable
	{
		private readonly IScrollingRowViewContentProvider contentProvider;
		private readonly IEmptyWatermarkView emptyWatermark;
		private readonly IInstance instance;
		private readonly IListRenderer listRenderer;
		private readonly IInstance offScreenInstance;
		private readonly float rowHeight;
		private readonly List<IScrollingRowView> rows;
		private readonly Scroller scroller;
		/// <summary>
		/// Each field starts as an empty lambda, so raising it needs no null check even when nobody
		/// has subscribed.
		/// </summary>
		private Action<float> clicked = a => { };
		private Action<float> scrollEnded = a => { };
		private Action scrollStarted = () => { };
		private Action<float> scrolling = a => { };

		public ScrollingListView(
			string name,
			IInstance parent,
			Point position,
			Size size,
			float rowHeight,
			IScrollingRowViewContentProvider contentProvider,
			IEmptyWatermarkView emptyWatermark,
			float zOrder = 0)
		{
			this.rowHeight = rowHeight;
			this.contentProvider = contentProvider;
			this.emptyWatermark = emptyWatermark;

			instance = new OverlayGroup(name, size, position, parent, UnityLayers.OrthoGui, zOrder);

			// Rows are parented here, one row height above the origin.
			offScreenInstance = new OverlayGroup("ScrollingListViewOffScreen", null, new Point(0, -rowHeight), layer: UnityLayers.OrthoGuiText);

			listRenderer = new SoftEdgedListRenderer(instance, size);

			rows = new List<IScrollingRowView>();

			// The lambdas read the fields when they are called rather than when they are built, so
			// handlers added later through the events are still reached.
			scroller = new Scroller(instance, size,
				() => scrollStarted(),
				v => scrolling(v),
				v => scrollEnded(v),
				v => clicked(v)
				);
		}

		public event Action<float> Clicked
		{
			add { clicked += value; }
			remove { clicked -= value; }
		}

		public event Action<float> ScrollEnded
		{
			add { scrollEnded += value; }
			remove { scrollEnded -= value; }
		}

		public event Action ScrollStarted
		{
			add { scrollStarted += value; }
			remove { scrollStarted -= value; }
		}

		public event Action<float> Scrolling
		{
			add { scrolling += value; }
			remove { scrolling -= value; }
		}

		/// <summary>
		/// Each call adds n new rows to the list. Called with 3, the rows are slots 1 to 3, showing
		/// data indices 0, 1 and 2.
		/// </summary>
		public void Display(int n)
		{
			// Rows are numbered from 1; row i first shows data index i - 1.
			for (int i = 1; i <= n; i++)
			{
				var row = new ScrollingRowView(i, offScreenInstance, rowHeight, contentProvider, listRenderer);
				row.Display(i - 1);
				rows.Add(row);
			}
		}

		public void DisplayEmptyWatermark()
		{
			emptyWatermark.Display(instance);
		}

		public void Dispose()
		{
			// Tweens are stopped first so no tween callback touches rows after they are disposed.
			StopAnimating();

			listRenderer.DisposeIfNotNull();
			scroller.DisposeIfNotNull();
			offScreenInstance.DisposeIfNotNull();
			foreach (var row in rows)
			{
				row.DisposeIfNotNull();
			}
			emptyWatermark.DisposeIfNotNull();
			instance.DisposeIfNotNull();
		}

		/// <summary>
		/// Tweens from the current position to the target with an ease-out. Each step sends the
		/// value to onPositionUpdate before moving the rows, so the caller's position is already
		/// current when the rows read it.
		/// </summary>
		public void FreeWheel(float time, float position, float targetPosition, Action<float> onPositionUpdate, Action onComplete)
		{
			StopAnimating();
			instance.ValueTo(position, targetPosition, (i, v) =>
			{
				onPositionUpdate(v);
				foreach (var r in rows)
				{
					r.Scroll(v);
				}
			},
				onComplete,
				time: time,
				easeType: iTween.EaseType.easeOutQuad
				);
		}

		public void Scroll(float position)
		{
			StopAnimating();
			foreach (var r in rows)
			{
				r.Scroll(position);
			}
		}

		/// <summary>
		/// The end points are whole indices, but the tween passes fractional values in between.
		/// Rows therefore slide smoothly and only change their data as whole rows pass.
		/// </summary>
		public void ScrollTo(float time, int from, int to, Action<float> onPositionUpdate, Action onComplete)
		{
			StopAnimating();
			instance.ValueTo(
				from,
				to,
				(i, v) =>
				{
					onPositionUpdate(v);
					// Reaches every row directly.
					for (int j = 0; j < rows.Count; j++)
					{
						rows[j].Scroll(v);
					}
				},
				onComplete,
				time: time,
				easeType: iTween.EaseType.easeInOutSine);
		}

		/// <summary>
		/// Rows then show consecutive data from dataIndex. With three rows and index 5, they show
		/// 5, 6 and 7, and their positions are left as they are.
		/// </summary>
		public void Select(int dataIndex)
		{
			// Every row is refreshed.
			for (int i = 0; i < rows.Count; i++)
			{
				rows[i].Display(dataIndex + i);
			}
		}

		/// <summary>
		/// Same tween as FreeWheel, but each value goes to the rows' spring layout instead of
		/// Scroll. The callback receives the raw tweened value.
		/// </summary>
		public void SpringDown(float time, float position, float targetPosition, Action<float> onPositionUpdate, Action onComplete)
		{
			StopAnimating();
			instance.ValueTo(position, targetPosition, (i, v) =>
			{
				onPositionUpdate(v);
				foreach (var r in rows)
				{
					r.SpringDown(v);
				}
			},
				onComplete,
				time: time,
				easeType: iTween.EaseType.easeOutQuad
				);
		}

		public void SpringUp(float time, float position, float targetPosition, Action<float> onPositionUpdate, Action onComplete)
		{
			StopAnimating();
			instance.ValueTo(position, targetPosition, (i, v) =>
			{
				onPositionUpdate(v);
				foreach (var r in rows)
				{
					r.SpringUp(v);
				}
			},
				onComplete,
				time: time,
				easeType: iTween.EaseType.easeOutQuad
				);
		}

		public void StopAnimating()
		{
			// Every scroll entry point stops the running tween first, so a new animation or drag
			// never competes with the old one.
			instance.StopAllTweens(true);
		}

		/// <summary>
		/// Moves rows for an over-scroll past the start without changing the data they show.
		/// </summary>
		public void StretchDown(float position)
		{
			StopAnimating();
			foreach (var r in rows)
			{
				r.StretchDown(position);
			}
		}

		public void StretchUp(float position)
		{
			StopAnimating();
			foreach (var r in rows)
			{
				r.StretchUp(position);
			}
		}
	}
}
