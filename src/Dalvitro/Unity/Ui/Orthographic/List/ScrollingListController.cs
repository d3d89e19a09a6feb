/*
 * Turns a view's drag, release and click events into a fractional scroll position measured in
 * rows. At 0 the first row is at the top, negative values overshoot the start, and values above
 * count - n overshoot the end. Each drag step moves the position, drives the view to scroll or
 * stretch, and picks the action the release will run: free-wheeling with momentum or springing
 * back. View animations write the position back through UpdatePosition and call OnScrollComplete,
 * which reports the settled row as the selection.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.Ui.Orthographic.List
{
	public class ScrollingListController : IDisposable
	{
		private readonly int count;
		private readonly bool displayWatermark;
		private readonly int n;
		private readonly float rowHeight;

		private readonly ScrollingListView view;
		/// <summary>
		/// Chosen by the latest drag step and run on release with the momentum; it stays null until
		/// a drag has moved.
		/// </summary>
		private Action<float> onEnd;
		private float position;

		public ScrollingListController(int rowCount, int numberOfRowsToDisplay, float rowHeight, ScrollingListView view)
		{
			this.rowHeight = rowHeight;
			this.view = view;

			n = numberOfRowsToDisplay;
			count = rowCount.Floor(n);
			// Checks the raw row count, before count is adjusted with n.
			displayWatermark = rowCount == 0;

			UpdatePosition(0);

			view.Clicked += OnClicked;
			view.ScrollStarted += OnScrollStart;
			view.Scrolling += OnScroll;
			view.ScrollEnded += OnScrollEnd;
		}

		public event Action<int> RowClicked
		{
			add { rowClicked += value; }
			remove { rowClicked -= value; }
		}

		public event Action ScrollStarted
		{
			add { scrollStarted += value; }
			remove { scrollStarted -= value; }
		}

		public event Action<int> SelectionChanged
		{
			add { selectionChanged += value; }
			remove { selectionChanged -= value; }
		}

		public int SelectedRowIndex
		{
			get { return (int) position; }
		}

		public void Display()
		{
			view.Display(count.Cap(n + 1));
			if (displayWatermark)
			{
				view.DisplayEmptyWatermark();
			}
		}

		public void Dispose()
		{
			view.DisposeIfNotNull();
		}

		/// <summary>
		/// No-op defaults let these be invoked without null checks.
		/// </summary>
		private Action<int> rowClicked = a => { };
		private Action scrollStarted = () => { };
		private Action<int> selectionChanged = a => { };

		public void ScrollTo(int dataIndex, float? time = null)
		{
			// The default duration starts at 0.5 and grows by 1/9 per row travelled, so 9 rows
			// gives 1.5 before the result is passed through Cap(2.0f).
			time = time ?? (0.5f + (dataIndex - position).Abs()/9.0f).Cap(2.0f);

			view.ScrollTo(
				time.Value,
				(int) position,
				dataIndex,
				UpdatePosition,
				OnScrollComplete
				);
		}

		public void Select(int dataIndex)
		{
			UpdatePosition(dataIndex);
			view.StopAnimating();
			view.Select(dataIndex);
		}

		private float AdjustInputForFrictionScrolling(float y)
		{
			// Adds drag resistance only while overshooting. The proximity falls as the overshoot
			// grows; for example, n 5 and position -2 give 3. The drag is then multiplied by the
			// proximity passed through Collar(0, 8) and divided by 11.
			float pointingHand = y/rowHeight;

			bool beginning = position < 0;
			bool end = position + n > count;

			float proximity;
			if (beginning)
			{
				proximity = n + position;
			}
			else if (end)
			{
				proximity = count - position;
			}
			else
			{
				return pointingHand;
			}

			var factor = proximity.Collar(0, 8)/11f;
			return pointingHand*factor;
		}

		private void FreeWheelDown(float momentum)
		{
			// Each 20 units of momentum is one row, and the stop is kept at or above 0. For
			// example, target 4 with momentum 100 gives 5 clicks, which would pass 0, so clicks
			// becomes 4 and the wheel stops at row 0 over 0.5 + 4/15.
			int target = position.RoundUp();
			float clicks = momentum.Abs()/20;

			clicks = clicks.Round();
			if (target - clicks < 0)
			{
				clicks = target;
			}

			float x = 0.5f + clicks/15;
			float top = target - clicks;
			view.FreeWheel(
				x,
				position,
				top,
				UpdatePosition,
				OnScrollComplete
				);
		}

		private void FreeWheelUp(float momentum)
		{
			// Keeps the last visible row within count: with count 20, n 5, target 12 and 5 clicks,
			// 22 exceeds 20, so clicks becomes 3 and the stop is row 15.
			int target = position.RoundUp();
			float clicks = momentum.Abs()/20;
			clicks = clicks.Round();

			int bottom = count;
			if (target + clicks + n > bottom)
			{
				clicks = bottom - target - n;
			}

			float x = 0.5f + clicks/15;
			float top = target + clicks;
			view.FreeWheel(
				x,
				position,
				top,
				UpdatePosition,
				OnScrollComplete
				);
		}

		private void OnClicked(float y)
		{
			// Truncates to the visible row offset and adds it to the top position. For example,
			// with rowHeight 40, y 85 and position 3.6, the offset is 2 and the clicked row is
			// (int)5.6, which is 5.
			int t = (int) (y/rowHeight);
			rowClicked((int) (position + t));
		}

		private void OnScroll(float y)
		{
			if (y.RoughlyEquals(0.0f))
			{
				return;
			}

			float originOadallaMoney = AdjustInputForFrictionScrolling(y);
			// Subtracts, so a positive drag moves toward lower row numbers and is handled as
			// scrolling down.
			UpdatePosition(position - originOadallaMoney);

			if (y.Sign() == 1)
			{
				ScrollingDownTheWay();
			}
			else
			{
				ScrollingUpTheWay();
			}
		}

		private void OnScrollComplete()
		{
			selectionChanged((int) position);
		}

		private void OnScrollEnd(float momentum)
		{
			if (onEnd != null)
			{
				onEnd(momentum);
			}
		}

		private void OnScrollStart()
		{
			view.StopAnimating();
			scrollStarted();
		}

		private void ScrollingDownTheWay()
		{
			// Past n - 1 rows before the start, the view is not moved and only a spring is queued.
			// Closer before the start, or past the end, the view stretches. Otherwise it scrolls
			// normally and queues free-wheeling.
			float overBottom = position - (count - n);
			if (position < -(n - 1))
			{
				onEnd = m => SpringUp();
			}
			else if (position < 0)
			{
				view.StretchDown(position);
				onEnd = m => SpringUp();
			}
			else if (overBottom > 0)
			{
				view.StretchUp(overBottom);
				onEnd = m => SpringDown();
			}
			else
			{
				view.Scroll(position);
				onEnd = FreeWheelDown;
			}
		}

		private void ScrollingUpTheWay()
		{
			float overBottom = position - (count - n);
			if (overBottom > n - 1)
			{
				onEnd = m => SpringDown();
			}
			else if (overBottom > 0)
			{
				view.StretchUp(overBottom);
				onEnd = m => SpringDown();
			}
			else
			{
				view.Scroll(position);
				onEnd = FreeWheelUp;
			}
		}

		private void SpringDown()
		{
			int bottom = count;

			// Springs the overshoot back to 0 and maps each animated value back to a position by
			// adding count - n.
			float overBottom = position - (count - n);
			float from = bottom - n - position;

			float z = (0.5f + from/30);
			view.SpringDown(
				z,
				overBottom,
				0f,
				p => UpdatePosition((bottom - n) + p),
				OnScrollComplete
				);
		}

		private void SpringUp()
		{
			// Animates the position itself from its current value back to 0.
			float from = position;

			float z = (0.5f + position/30);
			view.SpringUp(
				z,
				from,
				0f,
				UpdatePosition,
				OnScrollComplete
				);
		}

		private void UpdatePosition(float p)
		{
			// The only place the position changes; the view's animations call it on each step.
			position = p;
		}
	}
}
