/*
 * Before each cull, clears the camera's render texture to transparent by discarding its contents
 * and blitting a clear single-colour texture, which Awake creates and OnDestroy destroys; cameras
 * with no target texture are left alone.
 */
using System.Reflection;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.TTT;
using UnityEngine;

namespace Dalvitro.Unity.Ui.Orthographic.List
{
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	[RequireComponent(typeof(Camera))]
	public class ListCameraScript : MonoBehaviour
	{
		[Obfuscation(Feature = "renaming")]
		public void OnPreCull()
		{
			var rt = GetComponent<Camera>().targetTexture;
			if (rt == null) return;
			rt.DiscardContents();
			Graphics.Blit(clearTexture, rt);
		}

		private Texture2D clearTexture;

		[Obfuscation(Feature = "renaming")]
		public void Awake()
		{
			clearTexture = TTT.ProceduralAssets.Textures.CreateSingleColour(Color.clear);
		}

		[Obfuscation(Feature = "renaming")]
		public void OnDestroy()
		{
			Destroy(clearTexture);
		}
	}
}
