/*
 * Turns pointer drags on a rectangular mesh surface into vertical movement callbacks. The
 * constructor builds a unit quad scaled to the given size under the parent and registers drag
 * input on it. Each registered lambda forwards only the y coordinate to one of this class's
 * handlers. A drag start records the start y, resets the running offset and starts a timer that
 * samples that offset. Each drag event reports the change since the previous event. Drag end stops
 * the timer and reports the offset gained since the sample, and fast-forward reports y relative to
 * the surface's world position.
 */
using System;

using UnityEngine;

using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class DragSlide : IDisposable
	{
		private readonly Action< float >      mOnFastForward;
		private readonly Action< float >      mOnDragged;
		private readonly Action               mOnDragStarted;
		private readonly Action< float >      mOnDragEnded;
		/// <summary>
		/// The timer reads mDragOffset through SlideProcentage, so its samples are earlier values
		/// of the offset that OnDragged maintains.
		/// </summary>
		private readonly UniqueTimer< float > mFastForwardTimer;
		private readonly TransformW           mSlideSurface;
		/// <summary>
		/// mDragOffset holds the total y movement since the drag started; mDragStartY holds the y
		/// where the drag began.
		/// </summary>
		private float                         mDragOffset;
		private float                         mDragStartY;

		public DragSlide( TransformW aParent,
		                  Size2 aSize,
		                  Action aOnDragStarted,
		                  Action< float > aOnDrag,
		                  Action< float > aOnDragEnded,
		                  Action< float > aFastForward )
		{
			mOnDragStarted    = aOnDragStarted;
			mOnDragged        = aOnDrag;
			mOnDragEnded      = aOnDragEnded;
			mOnFastForward    = aFastForward;

			mSlideSurface = CreateSlideSurfaceFor( aParent, aSize, OnDragStarted, OnDragEnded, OnDragged, OnFastForward );

			mFastForwardTimer = new UniqueTimer< float >( 0.04f, 5, SlideProcentage );
		}

		public void Dispose()
		{
			UDisposable.Dispose( mFastForwardTimer );
			UDisposable.Dispose( mSlideSurface );
		}

		private static TransformW CreateSlideSurfaceFor( TransformW aParent,
		                                                 Size2 aSize,
		                                                 Action< float > aOnDragStarted,
		                                                 Action< float > aOnDragEnded,
		                                                 Action< float > aOnDragged,
		                                                 Action< float > aOnFastForward )
		{
			const string slideSurface                   = "SlideSurface";
			var          transformWThresholdRectangular = new MeshTransformW( slideSurface, aParent, UnityLayers.Default );

			Mesh mesh = transformWThresholdRectangular.GetComponent< MeshFilter >().mesh;
			// The four vertices span the unit square from (0,0) to (1,1). Scaling by aSize below
			// makes the quad cover exactly Width by Height, starting at the surface's local
			// origin.
			mesh.vertices = new[]
			                {
				                new Vector3( 0, 0 ),
				                new Vector3( 1, 0 ),
				                new Vector3( 0, 1 ),
				                new Vector3( 1, 1 ),
			                };
			mesh.triangles = UMesh.Rect( 2, 2 );
			mesh.RecalculateNormals();
			transformWThresholdRectangular.Scale = new Vector3( aSize.Width, aSize.Height );
			transformWThresholdRectangular.GetComponent< MeshCollider >();
			// The callbacks are passed in the order start, end, drag, fast-forward. Each one
			// discards the first argument and the x of the vector.
			UDragInput.Register( transformWThresholdRectangular,
			                     UCameras.Gui.Camera,
			                     null,
			                     ( r, v ) => aOnDragStarted( v.y ),
			                     ( r, v ) => aOnDragEnded( v.y ),
			                     ( r, v ) => aOnDragged( v.y ),
			                     ( r, v ) => aOnFastForward( v.y ) );
			return transformWThresholdRectangular;
		}

		private void OnFastForward( float aY )
		{
			// Subtracting the surface's world y turns an absolute y into one relative to the
			// surface origin.
			float y = aY - ( ( GameObjectW )mSlideSurface ).GameObject.transform.position.y;
			mOnFastForward.Invoke( y );
		}

		private void OnDragEnded( float aY )
		{
			// The timer is stopped before sampling, so the sample is not replaced after it is
			// read. For example, an offset of 50 with a sample of 30 reports 20.
			mFastForwardTimer.Stop();
			float sample = mFastForwardTimer.GetSample();
			float delta  = mDragOffset - sample;
			mOnDragEnded.Invoke( delta );
		}

		private void OnDragged( float aY )
		{
			// Each call reports the change since the previous event. With a start of 100, a y of
			// 110 gives offset 10 and delta 10; a following y of 115 gives offset 15 and delta 5.
			float offset = aY - mDragStartY;
			float delta  = offset - mDragOffset;
			mDragOffset = offset;
			mOnDragged.Invoke( delta );
		}

		private void OnDragStarted( float aY )
		{
			// The callback runs before the timer starts and before the start y and offset are
			// reset.
			mOnDragStarted.Invoke();
			mFastForwardTimer.Start();
			mDragStartY = aY;
			mDragOffset = 0;
		}

		private float SlideProcentage()
		{
			return mDragOffset;
		}
	}
}
