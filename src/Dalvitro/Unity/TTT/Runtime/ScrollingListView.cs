/*
 * Runs a vertically scrolling list of slot entries. It owns a root container, a hidden container
 * placed one recycle height below the origin that holds the entries, a soft-edged renderer and a
 * DragSlide that covers the view. Drag callbacks from DragSlide are re-raised as this class's
 * events. All animations tween a value on the root transform and push each updated y into the slot
 * entries. Every animate and recycle method first cancels tweens on the root, so only one of them
 * moves the entries at a time.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ScrollingListView : IDisposable
	{
		private readonly ListSlotEntryResources mSlotEntryResources;
		private readonly ListFadeInFadeOut      mFadeInFadeOut;
		private readonly ListSurfaceRenderer    mSurfaceRenderer;
		private readonly TransformW             mRootTransform;
		private readonly TransformW             mMovingRootTransform;
		private readonly float                  mHeightToTravelDuringRecycle;
		private readonly List< ListSlotEntry >  mSlotEntries;
		private readonly DragSlide              mDragSlide;
		/// <summary>
		/// Each handler starts as an empty delegate that callers cannot remove, so the field never
		/// becomes null and the On methods can invoke it without a check.
		/// </summary>
		private Action< float > mFastForwardedEventHandler         = delegate { };
		private Action< float > mBeingDragEventHandler             = delegate { };
		private Action          mReleasedWhileDraggingEventHandler = delegate { };
		private Action< float > mSliderDraggedEventHandler         = delegate { };

		public ScrollingListView( string aName,
		                          TransformW aParent,
		                          Point2 aPosition,
		                          Size2 aSize,
		                          float aHeightToTravelDuringRecycle,
		                          ListSlotEntryResources aSlotEntryResources,
		                          ListFadeInFadeOut aFadeInFadeOut,
		                          float aDepth = 0 )
		{
			mHeightToTravelDuringRecycle = aHeightToTravelDuringRecycle;
			mSlotEntryResources = aSlotEntryResources;
			mFadeInFadeOut = aFadeInFadeOut;

			mRootTransform       = new ContainerW( aName, aSize, aPosition, aParent, UnityLayers.Default, aDepth );
			// The moving root has no parent and lives on the Hidden layer, offset by minus the
			// recycle height.
			mMovingRootTransform = new ContainerW( "ScrollingListViewOffScreen", null, new Point2( 0, -aHeightToTravelDuringRecycle ), null, UnityLayers.Hidden, 0 );

			mSurfaceRenderer = new SoftEdgedListRenderer( mRootTransform, aSize );

			mSlotEntries = new List< ListSlotEntry >();

			mDragSlide = new DragSlide( mRootTransform,
			                            aSize,
			                            OnActorDragStarted,
			                            OnActorDrag,
			                            OnActorDragStopped,
			                            OnSlideFastForwarded );
		}

		public event Action< float > FastForwardedEvent
		{
			add { mFastForwardedEventHandler += value; }
			remove { mFastForwardedEventHandler -= value; }
		}

		public event Action< float > BeingDragEvent
		{
			add { mBeingDragEventHandler += value; }
			remove { mBeingDragEventHandler -= value; }
		}

		public event Action ReleasedWhileDraggingEvent
		{
			add { mReleasedWhileDraggingEventHandler += value; }
			remove { mReleasedWhileDraggingEventHandler -= value; }
		}

		public event Action< float > SliderDraggedEvent
		{
			add { mSliderDraggedEventHandler += value; }
			remove { mSliderDraggedEventHandler -= value; }
		}

		public void AddSlotEntries( int aSlotEntriesToAdd )
		{
			// Entries are numbered from 1 but indexed from 0. Adding 3 creates entries (1,0),
			// (2,1) and (3,2). A second call appends more entries whose indexes start again at 0.
			for( int i = 1; i <= aSlotEntriesToAdd; ++i )
			{
				var listSlotEntry = new ListSlotEntryView( i, mMovingRootTransform, mHeightToTravelDuringRecycle, mSlotEntryResources, mSurfaceRenderer );
				listSlotEntry.SetIndex( i - 1 );
				mSlotEntries.Add( listSlotEntry );
			}
		}

		public void FadeInSlotEntries()
		{
			mFadeInFadeOut.FadeIn( mRootTransform );
		}

		/// <summary>
		/// Tweens are cancelled first so that no update callback touches entries after they are
		/// disposed. The root is disposed last, after the renderer and drag surface created under
		/// it.
		/// </summary>
		public void Dispose()
		{
			CancelTweens();
			UDisposable.Dispose( mSurfaceRenderer );
			UDisposable.Dispose( mDragSlide );
			UDisposable.Dispose( mMovingRootTransform );
			mSlotEntries.ForEach( UDisposable.Dispose );
			UDisposable.Dispose( mFadeInFadeOut );
			UDisposable.Dispose( mRootTransform );
		}

		public void AnimateY( float aTo,
		                      float aDuration,
		                      float aDelay,
		                      Action< float > aOnUpdate,
		                      Action aOnComplete )
		{
			CancelTweens();
			// On each tween step aOnUpdate gets the value first, then every slot entry receives it
			// through SetPositionY.
			UTween.ValueTo( mRootTransform,
			                aDuration,
			                aDelay,
			                ( target, y ) =>
			                {
				                aOnUpdate( y );
				                foreach( ListSlotEntry anActor in mSlotEntries )
				                {
					                anActor.SetPositionY( y );
				                }
			                },
			                aOnComplete,
			                null,
			                aTo,
			                null,
			                iTween.EaseType.easeOutQuad,
			                null );
		}

		public void AnimateMovingRootYTo( float aTo,
		                                  int aDuration,
		                                  int aDelay,
		                                  Action< float > aOnUpdate,
		                                  Action aOnComplete )
		{
			// Duration and delay are integers here, unlike the float parameters of the other
			// animate methods.
			CancelTweens();
			UTween.ValueTo( mRootTransform,
			                aDuration,
			                aDelay,
			                ( target, y ) =>
			                {
				                aOnUpdate( y );
				                // The loop covers indexes 0 to 9, which is ten entries, so fewer
				                // than ten entries throws ArgumentOutOfRangeException on the first
				                // update.
				                for( int i = 0; i <= 9; ++i )
				                {
					                mSlotEntries[ i ].SetPositionY( y );
				                }
			                },
			                aOnComplete,
			                null,
			                aTo,
			                null,
			                iTween.EaseType.easeInOutSine,
			                null );
		}

		public void SetIndex( int aBaseIndex )
		{
			// Only indexes 0 to 8 are renumbered, so at least nine entries are required. A base of
			// 20 gives the entries 20 through 28.
			for( var i = 0; i < 9; ++i )
			{
				mSlotEntries[ i ].SetIndex( aBaseIndex + i );
			}
		}

		public void AnimateMovingRootYToSelected( float aTo,
		                                          float aDuration,
		                                          float aDelay,
		                                          Action< float > aOnUpdate,
		                                          Action aOnComplete )
		{
			CancelTweens();
			// This follows the AnimateY pattern but positions entries with SetPositionYSelected.
			UTween.ValueTo( mRootTransform,
			                aDuration,
			                aDelay,
			                ( target, y ) =>
			                {
				                aOnUpdate( y );
				                foreach( ListSlotEntry anActor in mSlotEntries )
				                {
					                anActor.SetPositionYSelected( y );
				                }
			                },
			                aOnComplete,
			                null,
			                aTo,
			                null,
			                iTween.EaseType.easeOutQuad,
			                null );
		}

		public void AnimateMovingRootYToFastForward( float aTo,
		                                             float aDuration,
		                                             float aDelay,
		                                             Action< float > aOnUpdate,
		                                             Action aOnComplete )
		{
			CancelTweens();
			// This follows the AnimateY pattern but positions entries with
			// SetPositionYFastForward.
			UTween.ValueTo( mRootTransform,
			                aDuration,
			                aDelay,
			                ( target, y ) =>
			                {
				                aOnUpdate( y );
				                foreach( ListSlotEntry anActor in mSlotEntries )
				                {
					                anActor.SetPositionYFastForward( y );
				                }
			                },
			                aOnComplete,
			                null,
			                aTo,
			                null,
			                iTween.EaseType.easeOutQuad,
			                null );
		}

		public void CancelTweens()
		{
			// Every UTween on mRootTransform is stopped, which is the tween target of every
			// animate method in this class.
			UTween.StopAll( mRootTransform, true );
		}

		public void RecycleSlotEntries( float aRecycleProportion )
		{
			CancelTweens();
			// After cancelling, every entry is positioned at once from the proportion, with no
			// tween.
			foreach( ListSlotEntry anActor in mSlotEntries )
			{
				anActor.SetPositionY( aRecycleProportion );
			}
		}

		public void RecycleSlotEntries1To10( float aRecycleProportion )
		{
			CancelTweens();
			foreach( ListSlotEntry anActor in mSlotEntries )
			{
				anActor.RecycleLinkedSlotEntries1To10( aRecycleProportion );
			}
		}

		public void RecycleSlotEntries10To1( float aRecycleProportion )
		{
			CancelTweens();
			foreach( ListSlotEntry anActor in mSlotEntries )
			{
				anActor.RecycleLinkedSlotEntries10To1( aRecycleProportion );
			}
		}

		/// <summary>
		/// A drag start raises ReleasedWhileDraggingEvent.
		/// </summary>
		private void OnActorDragStarted()
		{
			mReleasedWhileDraggingEventHandler.Invoke();
		}

		private void OnSlideFastForwarded( float st )
		{
			mFastForwardedEventHandler.Invoke( st );
		}

		/// <summary>
		/// A drag end raises BeingDragEvent with the delta computed by DragSlide.
		/// </summary>
		private void OnActorDragStopped( float aY )
		{
			mBeingDragEventHandler.Invoke( aY );
		}

		/// <summary>
		/// Each drag step raises SliderDraggedEvent with the y change since the previous step.
		/// </summary>
		private void OnActorDrag( float aY )
		{
			mSliderDraggedEventHandler.Invoke( aY );
		}
	}
}
