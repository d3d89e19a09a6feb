/*
 * Fades a camera's image by blitting each rendered frame through a material built from
 * Shaders.SelfIllumColourCombine, whose grey colour is set through Alpha.
 */
using System.Reflection;
using static Dalvitro.Unity.UnityAssets;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.CameraControl
{
	public class CameraFadeBehaviour : MonoBehaviour
	{
		private float alpha;
		public float Alpha
		{
			get { return alpha; }
			set
			{
				alpha = value;
				// Alpha 0.5 gives the colour (0.5, 0.5, 0.5, 1). Setting Alpha before Awake would
				// find no material.
				material.color = new Color(value, value, value, 1);
			}
		}

		private Material material;

		[ObfuscationAttribute(Feature = "renaming")]
		public void Awake()
		{
			material = new Material(Shaders.SelfIllumColourCombine);
			Alpha = 1;
		}

		[ObfuscationAttribute(Feature = "renaming")]
		public void OnRenderImage(RenderTexture source, RenderTexture destination)
		{
			Graphics.Blit(source, destination, material);
		}
	}
}
