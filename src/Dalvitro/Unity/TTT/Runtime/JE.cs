/*
 * Tracks a fractional scroll position, virtualViewY, counted in rows over count rows of which
 * viewableCount fit, and drives a PE positioner from it. The constructor subscribes four handlers
 * to the positioner's events. A vertical drag shifts the position by the drag divided by viewArea,
 * then stores in scrollingFinishedHandler the follow-up that matches where the position landed:
 * above the top, past the last full page, or in range. When the handler subscribed to RB runs,
 * that follow-up asks the positioner to animate, and the positioner reports positions back through
 * setScrolledFrom. NB, OB and PB pass row indices on to outside subscribers.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class JE : IDisposable
	{
		private readonly int count;
		private readonly bool isStartingOrigin;
		private readonly int viewableCount;
		private readonly float viewArea;
		
		private readonly PE viewVerticalPositioner;
		private Action<float> scrollingFinishedHandler;
		private float virtualViewY; //y position defined in the coordinates system of a whole view

		private Action<int> lastViewableWillAppear;
		private Action lastViewableDidAppear;
		private Action<int> lastViewableWillDisappear;


		public JE(
			int count,
			int firstViewableIndex,
			float viewArea,
			PE viewVerticalPositioner)
		{
			// Each delegate starts with a private no-op so later invocations need no null check.
			// Outside code cannot name these methods to remove them, so the delegates never become
			// null.
			lastViewableWillAppear += _emptyActionInt;
			lastViewableDidAppear += _emptyAction;
			lastViewableWillDisappear += _emptyActionintOut;

			this.viewArea = viewArea;
			this.viewVerticalPositioner = viewVerticalPositioner;
			viewableCount = firstViewableIndex;
			this.count = GK.FB(count, viewableCount);
			// Tested on the count argument as given, before GK.FB is applied.
			isStartingOrigin = (count == 0);
			setScrolledFrom(0.0f);
			viewVerticalPositioner.QB += OnHorizontalDragBegan;
			viewVerticalPositioner.SB += OnDragEnded;
			viewVerticalPositioner.TB += OnVerticalDragHandler;
			viewVerticalPositioner.RB += OnScrollingFinished;
		}
		
		#region Events
		// MARK: events
		public event Action<int> NB
		{
			add { lastViewableWillAppear += value; }
			remove { lastViewableWillAppear -= value; }
		}

		public event Action OB
		{
			add { lastViewableDidAppear += value; }
			remove { lastViewableDidAppear -= value; }
		}

		public event Action<int> PB
		{
			add { lastViewableWillDisappear += value; }
			remove { lastViewableWillDisappear -= value; }
		}

		/// <summary>
		/// Truncates toward zero, so -0.7 and 0.7 both give row 0.
		/// </summary>
		public int QB
		{
			get { return (int) virtualViewY; }
		}
		#endregion // Events

		// MARK: public
		public void RB()
		{
			viewVerticalPositioner.UB(GK.CB(count, viewableCount + 1));

			if (isStartingOrigin)
			{
				viewVerticalPositioner.VB();
			}
		}

		public void Dispose()
		{
			UJ.AB(viewVerticalPositioner);
		}

		/// <summary>
		///     Scroll from current position to targerIndex position.
		///     Without a velocity it grows with the distance, capped at 2.
		/// </summary>
		public void SB(int targerIndex, float? velocity = null)
		{
			float realVelocity = velocity ?? GK.CB(0.5f + GK.AB(targerIndex - virtualViewY) / 9.0f, 2.0f);
			viewVerticalPositioner.YB(realVelocity,
			                          (int) virtualViewY,
			                          targerIndex,
			                          setScrolledFrom,
			                          raiseLastViewableWillDisappear);
		}

		/// <summary>
		/// Stores index as the position before calling CC and then ZB on the positioner.
		/// </summary>
		public void TB(int index)
		{
			setScrolledFrom(index);
			viewVerticalPositioner.CC();
			viewVerticalPositioner.ZB(index);
		}

		/// <summary>
		/// Turns a drag amount into rows by dividing by viewArea, so a drag of 100 with viewArea 50
		/// is 2 rows while in range. Past either end the result is multiplied by GK.EB of the rows
		/// still in view divided by 11.
		/// </summary>
		private float durationByOneViewable(float t)
		{
			float kk = t / viewArea;
			float viewableCountInAnimation;
			if (virtualViewY < 0.0f)
			{
				// Above the top only viewableCount + virtualViewY rows are in view, so 5 visible
				// rows at position -2 leave 3.
				viewableCountInAnimation = viewableCount + virtualViewY;
			}
			else if (virtualViewY + viewableCount > count)
			{
				viewableCountInAnimation = count - virtualViewY;
			}
			else
			{
				return kk;
			}

			float f = GK.EB(viewableCountInAnimation, 0.0f, 8.0f) / 11.0f;
			return kk * f;
		}

		/// <summary>
		/// Picks a target GK.NB of t over 20 rows below the current row and never aims below row 0.
		/// Speed rises by one fifteenth per row travelled, so 3 rows give 0.7.
		/// </summary>
		private void scrollLastUp(float t)
		{
			int viewableIndex = GK.PB(virtualViewY);
			float remainingInCurrentCycle = GK.NB(GK.AB(t) / 20.0f, 0);
			if (viewableIndex - remainingInCurrentCycle < 0.0f)
			{
				remainingInCurrentCycle = viewableIndex;
			}

			float virtualVelocity = 0.5f + remainingInCurrentCycle / 15.0f;
			float target = viewableIndex - remainingInCurrentCycle;
			viewVerticalPositioner.WB(virtualVelocity,
			                          virtualViewY,
			                          target,
			                          setScrolledFrom,
			                          raiseLastViewableWillDisappear);
		}

		private void scrollLastDown(float t)
		{
			int index = GK.PB(virtualViewY);
			float remainingInCurrentCycle = GK.NB(GK.AB(t) / 20.0f, 0);
			int runningEnd = count;
			// Keeps the last page full. With count 20, viewableCount 5, index 13 and 4 rows
			// requested, 13 + 4 + 5 = 22 exceeds 20, so only 2 rows are taken and the target is
			// 15.
			if (index + remainingInCurrentCycle + viewableCount > runningEnd)
			{
				remainingInCurrentCycle = runningEnd - index - viewableCount;
			}
			
			float virtualVelocity = 0.5f + remainingInCurrentCycle / 15.0f;
			float target = index + remainingInCurrentCycle;
			viewVerticalPositioner.WB(virtualVelocity,
			                          virtualViewY,
			                          target,
			                          setScrolledFrom,
			                          raiseLastViewableWillDisappear);
		}

		/// <summary>
		/// Settles an overscroll past the bottom. goodbye is how far the position passed count -
		/// viewableCount; the positioner animates it to 0, and each value v maps back to count -
		/// viewableCount + v, so the position ends on the last full page. With count 20,
		/// viewableCount 5 and position 17, goodbye is 2 and the speed is 0.5 - 2/30.
		/// </summary>
		private void fixRevealingAndScroll()
		{
			int total = count;
			float goodbye = virtualViewY - (count - viewableCount);
			float remainderToBottomCountable = total - viewableCount - virtualViewY;
			float virtualVelocity = 0.5f + remainderToBottomCountable / 30.0f;

			viewVerticalPositioner.AC(virtualVelocity,
			                          goodbye,
			                          0.0f,
			                          delegate(float v) { setScrolledFrom(total - viewableCount + v); },
			                          raiseLastViewableWillDisappear);
		}
		
		/// <summary>
		/// Animates the position straight back to 0. When called after a top overscroll
		/// virtualViewY is negative, so the speed is below 0.5.
		/// </summary>
		private void fixSeamlessRevealing()
		{
			float virtualVelocity = 0.5f + virtualViewY / 30.0f;
			viewVerticalPositioner.BC(virtualVelocity, virtualViewY, 0.0f, setScrolledFrom, raiseLastViewableWillDisappear);
		}

		// MARK:. convenient value list
		private void setScrolledFrom(float vp)
		{
			virtualViewY = vp;
		}

		private static void _emptyActionInt(int a)
		{
		}

		private static void _emptyAction()
		{
		}

		private static void _emptyActionintOut(int obj)
		{
		}

		/// <summary>
		/// These five wrappers fit Action&lt;float&gt; so they can be stored in
		/// scrollingFinishedHandler; each one ignores t.
		/// </summary>
		private void moveOnTopFix(float t)
		{
			fixSeamlessRevealing();
		}

		private void moveOnTopOvershootFix(float t)
		{
			fixSeamlessRevealing();
		}

		private void moveOnBottomFix(float t)
		{
			fixRevealingAndScroll();
		}

		private void moveOnBottomSeamlessFix(float t)
		{
			fixRevealingAndScroll();
		}

		private void moveOnBottomOvershootFix(float t)
		{
			fixRevealingAndScroll();
		}

		// MARK: callback
		private void OnHorizontalDragBegan(float pointPanned)
		{
			// Whole rows only: a pan of 120 with viewArea 50 adds 2 to the position before it is
			// truncated and reported to NB subscribers.
			int panShift = (int)(pointPanned / viewArea);
			lastViewableWillAppear((int)(virtualViewY + panShift));
		}

		private void OnVerticalDragHandler(float newViewvY)
		{
			if (GK.MB(newViewvY, 0.0f, 5))
			{
				return;
			}

			float shift = durationByOneViewable(newViewvY);
			// Subtracting means the position moves against the sign of the drag value.
			setScrolledFrom(virtualViewY - shift);

			if (GK.RB(newViewvY) == 1)
			{
				animateVerticalDraggingUp();
			}
			else
			{
				animateVerticalDraggingDown();
			}
		}

		private void raiseLastViewableWillDisappear()
		{
			lastViewableWillDisappear((int) virtualViewY);
		}

		/// <summary>
		/// Nothing runs until a vertical drag has chosen a follow-up, and the last choice stays set
		/// for later calls.
		/// </summary>
		private void OnScrollingFinished(float t)
		{
			if (scrollingFinishedHandler != null)
			{
				scrollingFinishedHandler(t);
			}
		}

		private void OnDragEnded()
		{
			// CC runs on the positioner before OB subscribers hear that the drag ended.
			viewVerticalPositioner.CC();
			lastViewableDidAppear();
		}

		private void animateVerticalDraggingUp()
		{
			float goodbye = virtualViewY - (count - viewableCount);
			
			// Four cases are checked in order. With viewableCount 5, a position below -4 leaves
			// less than one row in view and only returns to the top. A position between -4 and 0
			// first calls DC, an overshoot past the last full page goes to EC, and anything else
			// calls XB and continues with scrollLastUp.
			if (virtualViewY < -(viewableCount - 1))
			{
				scrollingFinishedHandler = moveOnTopFix;
			}
			else if (virtualViewY < 0.0f)
			{
				viewVerticalPositioner.DC(virtualViewY);
				scrollingFinishedHandler = moveOnTopOvershootFix;
			}
			else if(goodbye > 0.0f)
			{
				viewVerticalPositioner.EC(goodbye);
				scrollingFinishedHandler = moveOnBottomFix;
			}
			else
			{
				viewVerticalPositioner.XB(virtualViewY);
				scrollingFinishedHandler = scrollLastUp;
			}
		}

		private void animateVerticalDraggingDown()
		{
			float goodbye = virtualViewY - (count - viewableCount);
			// Mirrors the upward case at the bottom. An overshoot of more than viewableCount - 1
			// rows only settles back, a smaller one first calls EC, and an in-range position calls
			// XB and continues with scrollLastDown.
			if (goodbye > viewableCount-1)
			{
				scrollingFinishedHandler = moveOnBottomSeamlessFix;
			}
			else if (goodbye > 0.0f)
			{
				viewVerticalPositioner.EC(goodbye);
				scrollingFinishedHandler = moveOnBottomOvershootFix;
			}
			else
			{
				viewVerticalPositioner.XB(virtualViewY);
				scrollingFinishedHandler = scrollLastDown;
			}
		}
	}
}
