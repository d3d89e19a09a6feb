using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.Common
{
	/// <summary>
	/// A player bat drawn with its own shader.
	/// </summary>
	public class ProxyBat : PlayerBat
	{
		/// <summary>
		/// Stands at the far end, where the opponent plays, and is disposed with the disposer.
		/// </summary>
		public ProxyBat(IDisposer disposer, int batId, int skinId)
			: base(batId, skinId, Models.SetData.Cpu.Bat.StartingPosition, "ProxyBat", 1)
		{
			disposer.Add(this);
		}

		protected override Shader GetShader()
		{
			return TTT.Assets.Shaders.AlphaSelfIllumAlphaCombine;
		}
	}
}
