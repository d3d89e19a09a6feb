using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.Common
{
	/// <summary>
	/// A player bat drawn with its own shader.
	/// </summary>
	public class ProxyBat : PlayerBat
	{
		protected override Shader GetShader()
		{
			return TTT.Assets.Shaders.AlphaSelfIllumAlphaCombine;
		}
	}
}
