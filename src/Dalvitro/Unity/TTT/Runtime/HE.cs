/*
 * Camera component that, before each cull, blits a clear single-colour texture over the camera's
 * target texture, doing nothing when there is none. The texture lives from Awake to OnDestroy.
 */
using UnityEngine;
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	[RequireComponent(typeof(Camera))]
	public sealed class HE : MonoBehaviour
	{
		private Texture2D texture;

		public void OnPreCull()
		{
			var renderTexture = camera.targetTexture;
			if (renderTexture == null)
			{
				return;
			}

			renderTexture.DiscardContents();
			Graphics.Blit(texture, renderTexture);
		}

		public void Awake()
		{
			texture = ProceduralTextures.CreateSingleColour(Color.clear);
		}

		public void OnDestroy()
		{
			Destroy(texture);
		}
	}
}
