/*
 * Static full-screen vignette. Init builds once a 3x3-grid mesh, sets NL to the screen size from
 * QLF, creates a black material with alpha GN.KB(0.7, 1, 0.7) and wraps it in a
 * VignetteTransition. UpdateAlpha registers HandleUpdateEvent with BD.AD.WC<JU> and fades to a
 * time-derived amount, after which each JU event sets the colour directly; Finish and Dispose pass
 * the handler to XC. Init must run first, as every other method uses the fields it sets.
 */
using System;

using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public enum Sign
	{
		Negative = -1,
		Positive = 1
	}

	public static class Vignette
	{
		static MN m_von;
		static Mesh m_mesh;
		static YK m_screenSizeRec;
		static Texture m_texture;
		static Material m_material;
		static VignetteTransition m_vignetteFadeObject;
		
		public static void Dispose ()
		{
			BD.AD.XC<JU> (HandleUpdateEvent);
			
			// Only a live object (RL true) has its shared material's main texture sent to
			// Resources.UnloadAsset and the material to GD.BB.
			if (SD.OQ(m_von, null) && m_von.RL)
			{
				// release texture and material
				MeshFilter lMeshFilter = m_von.AL.GetComponent<MeshFilter>();
				
				if (lMeshFilter != null)
				{
					Material lSharedMaterial = lMeshFilter.renderer.sharedMaterial;
					
					Resources.UnloadAsset (lSharedMaterial.mainTexture);
					GD.BB (lSharedMaterial);
				}
			}
			
			// Dispose of objects
			UJ.AB(m_von);
			
			// MeshFilter.mesh gave the filter its own mesh instance in MakeMesh, and Unity leaves
			// destroying that instance to the caller.
			if (m_mesh != null)
			{
				UnityEngine.Object.Destroy (m_mesh);
			}
			
			m_texture = null;
			UJ.AB(m_vignetteFadeObject);
		}
		
		public static void Init ()
		{			
			// After Dispose, or once RL turns false, Init builds a fresh object, mesh, material
			// and transition.
			if (SD.OQ(m_von, null) && m_von.RL)	// return, already was initialized
				return;
			
			m_texture = XQ.WQ.TB;
			
			// Setup vignette
			m_von = new MN (new GameObject(), "Vignette", BM.FB);
			m_screenSizeRec = new YK(QLF.OB, QLF.NB);
			m_von.NL = new Vector3(m_screenSizeRec.DB, m_screenSizeRec.CB, 0.0f);
			
			MakeMesh();
			
			Shader lShader = XQ.EP.HB;
			m_material = new Material (lShader);
			float alpha = GN.KB(0.7f, 1.0f, 0.7f);
			m_material.mainTexture = m_texture;
			m_material.color = new Color(0.0f, 0.0f, 0.0f, alpha);
			
			MeshRenderer lMeshRenderer = m_von.YL<MeshRenderer>();
			lMeshRenderer.material = m_material;
			
			m_vignetteFadeObject = new VignetteTransition(m_material);
		}

		public static void UpdateAlpha (float aTimeValue)
		{
			BD.AD.WC<JU> (HandleUpdateEvent, null);
			
			float vignetteAmount = CalculateVignetteAmount (aTimeValue);
			m_vignetteFadeObject.Fade (vignetteAmount);
		}
		
		public static void SetColor (float aTimeValue)
		{
			float colorAmount = 0.0f;
			float transparency = 0.0f;
			
			// Positive values set the colour amount and leave transparency 0; zero or negative
			// values go through GK.UB as transparency with colour 0, and both are applied through
			// XJ.CB then XJ.DB.
			if (aTimeValue > 0.0f)	
				colorAmount = aTimeValue;			
			else
				transparency = GK.UB(aTimeValue);
			
			m_material.color = XJ.DB(XJ.CB(m_material.color, colorAmount), transparency);
		}
		
		public static void Show (float aTarget = 0.4f)
		{
			// Enter uses the value in the ZJ.ZB slot where Fade passes 0.7, for a tween from 1 to
			// 0, so 0.4 is not a target level.
			m_vignetteFadeObject.Enter(aTarget);
		}
		
		/** @sa Show */
		public static void Hide ()
		{
			// Only BM(0f) on the object; the fade object and the JU handler stay as they are.
			m_von.BM(0f);
		}

		/** @sa UpdateAlpha */
		public static void Finish ()
		{
			BD.AD.XC<JU> (HandleUpdateEvent);
			m_vignetteFadeObject.Fade (0f);
		}
		
		/** @sa Init */
		static void MakeMesh()
		{
			// Reading MeshFilter.mesh gives this filter its own mesh, which is then filled in
			// place.
			m_mesh = m_von.YL<MeshFilter>().mesh;
			
			// 9 control points forming a 3x3 grid:
			// 
			//       0   1   2
			//       3   4   5
			//       6   7   8
			
			m_mesh.vertices = new Vector3[]
			{
				new Vector3(0, 0),
				new Vector3(0.5f, 0), 
				new Vector3(1, 0), 
				new Vector3(0, 0.5f), 
				new Vector3(0.5f, 0.5f), 
				new Vector3(1, 0.5f), 
				new Vector3(0, 1), 
				new Vector3(0.5f, 1), 
				new Vector3(1, 1)
			};
			
			// UVs are mirrored about the centre: outer corners sample (0.01, 0.99), top and bottom
			// midpoints (0.99, 0.99), side midpoints (0.01, 0.01) and the centre (0.99, 0.01), so
			// all four cells show the texture inset 0.01 from its edges, flipped to meet in the
			// middle.
			float smasher = 0.01f;
			float smasher2 = 0.99f;
			m_mesh.uv = new Vector2[]
			{
				new Vector2(smasher, smasher2),
				new Vector2(smasher2, smasher2), 
				new Vector2(smasher, smasher2), 
				new Vector2(smasher, smasher), 
				new Vector2(smasher2, smasher), 
				new Vector2(smasher, smasher), 
				new Vector2(smasher, smasher2), 
				new Vector2(smasher2, smasher2), 
				new Vector2(smasher, smasher2)
			};
			
			// Four cells of two triangles each, eight in all, go through JI.VB before assignment.
			m_mesh.triangles = JI.VB (new int[] {
				0, 3, 1, 3, 4, 1,
				1, 4, 2, 4, 5, 2,
				3, 6, 4, 6, 7, 4,
				4, 7, 5, 7, 8, 5
			});
			
			m_mesh.RecalculateNormals();
		}

		private static void HandleUpdateEvent(JU aEventRec)
		{
			// A time within GK.MB tolerance of 0 (precision 3) fades out through the transition;
			// otherwise the colour is set directly with no tween.
			if (GK.MB(aEventRec.AC, 0f, 3))
			{			
				m_vignetteFadeObject.Fade(0f);		
				return;
			}
			
			float vignetteAmount = CalculateVignetteAmount (aEventRec.AC);
			m_material.color = XJ.CB(m_material.color, vignetteAmount);
		}
		
		/**
		 * @param [in] aTimeInSeconds Time in seconds
		 * @return vignette amount
		 */
		private static float CalculateVignetteAmount(float aTimeInSeconds)
		{
			// Times at 0 give 0; others are divided by 30 and passed to GK.WB with 0.1 and 0.3725,
			// so 6 seconds passes 0.2.
			if(GK.MB(aTimeInSeconds, 0f, 3))
				return 0f;
		
			return GK.WB(aTimeInSeconds / 30f, 0.1f, 0.3725f);
		}
	}
}
