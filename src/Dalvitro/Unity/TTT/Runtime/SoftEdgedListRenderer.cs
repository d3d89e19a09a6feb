/*
 * Draws the list off screen and shows the result on a plane. A camera on the Hidden layer renders
 * into a screen-sized RenderTexture. That texture is the main texture of a ListSoftEdge material
 * on a poly plane under the given parent. The plane mesh is split into top, middle and bottom
 * bands whose heights come from the top and bottom edge objects.
 */
using System;

using UnityEngine;

using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class SoftEdgedListRenderer : ListSurfaceRenderer, IDisposable
	{
		private readonly CameraTransformW mRendererCamera;
		private readonly Material         mMaterial;
		private readonly PolyPlaneW       mPlane;
		private readonly RenderTexture    mRenderTexture;
		private Shader                    mSlotEntryShader;

		public SoftEdgedListRenderer( TransformW aParent, Size2 aSize )
		{
			// The texture matches the screen size, not the view size, and the same size is passed
			// to UPolyMesh as the texture size for the plane mesh.
			var renderTextureSize = new Size2( ScreenSettings.Width, ScreenSettings.Height );
			mRenderTexture  = new RenderTexture( ( int )renderTextureSize.Width, ( int )renderTextureSize.Height, 0, RenderTextureFormat.ARGB32 );
			mMaterial       = CreateMaterial( mRenderTexture );
			mPlane          = CreatePlane( aParent, mMaterial, aSize, renderTextureSize );
			mRendererCamera = CreateCamera( mRenderTexture );
			// Slot entries default to the SelfIllum shader, and only this class can change it
			// through the private setter.
			SlotEntryShader = ShaderUtilities.ShaderW.SelfIllum;
		}

		public Shader SlotEntryShader
		{
			get { return mSlotEntryShader; }
			private set { mSlotEntryShader = value; }
		}

		public void Dispose()
		{
			UDisposable.Dispose( mRendererCamera );
			UDisposable.Dispose( mPlane );
			// The material and render texture are Unity objects created here with new, so they are
			// destroyed explicitly; the wrapper objects are released through UDisposable.
			UnityEngine.Object.Destroy( mMaterial );
			UnityEngine.Object.Destroy( mRenderTexture );
		}

		private static CameraTransformW CreateCamera( RenderTexture aRenderTexture )
		{
			var rendererCamera = new CameraTransformW( "SoftEdgedListRendererCamera", 100, UnityLayers.Hidden, null );
			Camera camera = rendererCamera.GameObject.camera;
			// Pointing the camera at the texture sends its output there instead of to the screen;
			// the added behaviour is attached to the same GameObject.
			camera.targetTexture = aRenderTexture;
			camera.gameObject.AddComponent< SoftEdgedListCameraBehaviour >();
			return rendererCamera;
		}

		private static Material CreateMaterial( Texture aTexture )
		{
			var material = new Material( ShaderUtilities.ShaderW.ListShader.Source );
			material.mainTexture = aTexture;
			return material;
		}

		private static PolyPlaneW CreatePlane( TransformW aParent, Material aMaterial, Size2 aSize, Size2 aTextureSize )
		{
			float width   = aSize.Width;
			float height  = aSize.Height;
			int   targetY = 0;
			int   sourceY = 0;

			TopEdge    topEdge    = TopEdge.Create( 10f );
			BottomEdge bottomEdge = BottomEdge.Create( 10f );

			float topHeight     = TopEdge.Height( topEdge );
			float bottomHeight  = BottomEdge.Height( bottomEdge );
			// If both edges report a height of 10 and the view is 300 tall, the middle band is 280
			// tall and the bottom band starts at 290 in both source and target. A view shorter
			// than both edges together gives a negative middle height.
			float middleHeight  = height - ( topHeight + bottomHeight );
			float bottomSourceY = topHeight + middleHeight;
			float middleTargetY = targetY + topHeight;
			float bottomTargetY = middleTargetY + middleHeight;

			// The shader receives the full plane height as _MaxVertY.
			aMaterial.SetFloat( "_MaxVertY", height );

			// sourceY and targetY are both 0, so each band's source rectangle equals its target
			// rectangle and the texture maps onto the plane unchanged.
			var sections = new[]
			               {
				               new[]
				               {
					               new PolySection( new Rect( 0, sourceY, width, topHeight ), new Rect( 0, targetY, width, topHeight ), false ),
					               new PolySection( new Rect( 0, topHeight, width, middleHeight ), new Rect( 0, middleTargetY, width, middleHeight ), false ),
					               new PolySection( new Rect( 0, bottomSourceY, width, bottomHeight ), new Rect( 0, bottomTargetY, width, bottomHeight ), false ),
				               },
			               };

			Mesh mesh = UPolyMesh.Create( aSize, aTextureSize, PolyMeshOrigin.BottomLeft, sections );

			return PolyPlaneW.Create( aMaterial,
			                          mesh,
			                          aSize,
			                          UnityLayers.Default,
			                          "PolyPlaneTarget",
			                          ScreenPoint.ToPoint( new ScreenPoint( 0, 0 ) ),
			                          0,
			                          aParent,
			                          1,
			                          1 );
		}
	}
}
