using System;

using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/**
	 * @class RenderCamera
	 * @brief Camera rendering to an off screen texture.
	 */
	public sealed class RenderCamera : IDisposable
	{
		/// <summary>
		/// Renders a layer on demand into a Texture2D; the camera stays disabled and only renders
		/// when asked.
		/// </summary>
		readonly Camera m_camera;
		readonly Texture2D m_backgroundColor;
		readonly int m_height;
		readonly JM m_origin;
		readonly int m_width;

		[NF]
		private static void DestroyTexture (Texture2D aTexture)
		{
		}

		public RenderCamera (YK aSizeRec, WJ aLayer, 
		                                int aNearClip = 1, int aFarClip = 10, 
		                                int aDepth = 3, int aFieldOfView = 35, string aName = "RenderCamera")
		{
			// The sizes are truncated to whole pixels.
			m_width = (int)aSizeRec.DB;
			m_height = (int)aSizeRec.CB;
			
			// Clear our background color
			m_backgroundColor = SG.DB(Color.clear);
			
			// Setup origin
			m_origin = new JM (aName);
			m_origin.PM = aNearClip; // nearClip
			m_origin.QM = aDepth;    // depth
			m_origin.SM = aFarClip;  // farClip
			m_origin.RM = aFieldOfView;  // fieldOfView
			
			// Create necessary components
			m_camera = m_origin.AL.GetComponent<Camera>();
			// Only depth is cleared; the colour clear comes from the blit of the transparent
			// texture in RenderToTexture.
			m_camera.clearFlags = CameraClearFlags.Depth;
			m_camera.isOrthoGraphic = false;
			m_camera.cullingMask = new VK(aLayer).FB;
			
			// Deactivate us by default
			m_camera.enabled = false;
		}
		
		/**
		 * @sa Dispose
		 */
		public void Dispose ()
		{
			m_camera.enabled = false;
			m_origin.AM(0f);
			UJ.AB(m_origin);
		}
		
		/**
		 * @brief Render what the camera sees to a new texture
		 */
		public Texture RenderToTexture()
		{
        	// Save active render texture
         	RenderTexture oldTexture = RenderTexture.active;

        	// Create temporary render texture
         	RenderTexture renderTexture = RenderTexture.GetTemporary (m_width, m_height, 24, RenderTextureFormat.ARGB32);
         	renderTexture.filterMode = FilterMode.Bilinear;			
			MT.AB (renderTexture);

			// Clear our texture
			Graphics.Blit (m_backgroundColor, renderTexture);

        	// Set ours
         	RenderTexture.active = renderTexture;
         	m_camera.targetTexture = renderTexture;

         	// Render what the camera sees
         	m_camera.Render();

			// Read our pixels back into a Texture2D and apply
			Texture2D grabbedImage = GrabPixels();
			
			// Restore active texture
			RenderTexture.active = oldTexture;

         	// Unset render texture
         	m_camera.targetTexture = null;
			// The temporary texture can be released because the pixels were already copied into a
			// separate Texture2D.
			RenderTexture.ReleaseTemporary (renderTexture);

			return grabbedImage;
		}

		private Texture2D GrabPixels()
		{
			// Each call returns a new texture that the caller must destroy.
			Texture2D outputTexture = new Texture2D(m_width, m_height, TextureFormat.ARGB32, false);
		
			// Read our pixels back into a Texture2D and apply
			outputTexture.ReadPixels (new Rect(0.0f, 0.0f, (float)m_width, (float)m_height), 0, 0);
			outputTexture.Apply();

			return (outputTexture);
		}
	}
}
