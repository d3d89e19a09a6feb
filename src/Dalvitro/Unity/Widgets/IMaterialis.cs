/*
 * A reference-counted material whose colour, float and texture setters return IMaterialis so calls
 * can chain. Textures are passed in as reference-counted texture wrappers.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
	public interface IMaterialis : ICountReferences<IMaterialis>, IDisposable
	{
		Vector2 MainTextureOffset { get; set; }
		Material Material { get; }
		int RenderQueue { get; set; }
		IMaterialis SetColor(string name, Color value);
		IMaterialis SetFloat(string name, float value);
		IMaterialis SetMainTexture(ITexturino value);
		IMaterialis SetTexture(string name, ITexturino value);
	}
}
