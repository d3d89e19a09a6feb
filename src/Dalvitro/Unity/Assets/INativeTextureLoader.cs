/*
 * Loads image files into Unity textures, optionally combining a separate alpha image with the main
 * one.
 */
using UnityEngine;

namespace Dalvitro.Unity.Assets
{
	public interface INativeTextureLoader
	{
		void Load(Texture2D texture, string path, string ext, bool deMult = false, int channels = 4);
		Texture2D LoadAlphaMasked(int width, int height, string mainPath, string alphaPath, string alphaExt);
	}
}
