/*
 * A list view that builds a ScrollingListView and a ListSlide that drives it, then forwards its
 * events, selection and fade calls to the ListSlide. The number of slot views is the view height
 * divided by the slot height.
 */
using System;

using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class SoftEdgedListView : IListView, IDisposable
	{
		private readonly ListSlide         m_ListSlide;
		private readonly ScrollingListView m_ScrollingListView;

		public SoftEdgedListView( string name,
		                          Size2 size,
		                          float slotHeight,
		                          TransformW parent,
		                          Point2 position,
		                          ListSlotEntryResources listSlotEntryResources,
		                          ListFadeInFadeOut fadeInFadeOut = null,
		                          float depth = 0 )
		{
			// A missing fade object is replaced by NullListFadeInFadeOut, so ScrollingListView
			// always receives a non-null instance.
			fadeInFadeOut = fadeInFadeOut ?? new NullListFadeInFadeOut();
			// The division is truncated, so a height of 300 with slots of 64 gives 4 slot views,
			// not 5.
			int numOfSlotViews = ( int )( size.Height / slotHeight );

			// The slot height is also used as the scrolling view's recycle travel height.
			m_ScrollingListView = new ScrollingListView( name, parent, position, size, slotHeight, listSlotEntryResources, fadeInFadeOut, depth );
			m_ListSlide         = new ListSlide( listSlotEntryResources.SelectionSettings, numOfSlotViews, slotHeight, m_ScrollingListView );
		}

		public event Action< int > AnimationFinishedEvent
		{
			add { m_ListSlide.AnimationFinishedEvent += value; }
			remove { m_ListSlide.AnimationFinishedEvent -= value; }
		}

		public event Action AnimationStopEvent
		{
			add { m_ListSlide.AnimationStopEvent += value; }
			remove { m_ListSlide.AnimationStopEvent -= value; }
		}

		public event Action< int > PreviewSelectionChangedEvent
		{
			add { m_ListSlide.PreviewSelectionChangedEvent += value; }
			remove { m_ListSlide.PreviewSelectionChangedEvent -= value; }
		}

		public int SelectedIndex
		{
			get { return m_ListSlide.SelectedIndex; }
		}

		public void FadeInSlotActors()
		{
			m_ListSlide.FadeInSlotActors();
		}

		public void Dispose()
		{
			// The ListSlide is disposed before the scrolling view it was given.
			UDisposable.Dispose( m_ListSlide );
			UDisposable.Dispose( m_ScrollingListView );
		}

		public void ChangeSelection( int selection, float? duration = null )
		{
			m_ListSlide.ChangeSelection( selection, duration );
		}

		public void SetSelection( int index )
		{
			m_ListSlide.SetSelection( index );
		}
	}
}
