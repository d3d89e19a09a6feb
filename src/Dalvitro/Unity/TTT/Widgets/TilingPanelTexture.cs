/*
 * Holds ten panel textures given to the constructor and exposes them through properties named C,
 * E, G, N, NE, NW, S, SE, SW and W that nothing outside can set.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Widgets
{
	public class TilingPanelTexture
	{
		/// <summary>
		/// Each argument is stored by reference in the property of the same name, with no null
		/// checks.
		/// </summary>
		public TilingPanelTexture(Texture2D C, Texture2D E, Texture2D G, Texture2D N, Texture2D NE, Texture2D NW, Texture2D S, Texture2D SE, Texture2D SW, Texture2D W)
		{
			this.C = C;
			this.E = E;
			this.G = G;
			this.N = N;
			this.NE = NE;
			this.NW = NW;
			this.S = S;
			this.SE = SE;
			this.SW = SW;
			this.W = W;
		}
		public Texture2D C { get; private set; }
		public Texture2D E { get; private set; }
		public Texture2D G { get; private set; }
		public Texture2D N { get; private set; }
		public Texture2D NE { get; private set; }
		public Texture2D NW { get; private set; }
		public Texture2D S { get; private set; }
		public Texture2D SE { get; private set; }
		public Texture2D SW { get; private set; }
		public Texture2D W { get; private set; }
	}
}
