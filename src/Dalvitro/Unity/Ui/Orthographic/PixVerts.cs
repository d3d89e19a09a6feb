/*
 * Plain data holders for building meshes: PixVert is a pixel point with an optional uv Rect, and
 * PixVert2 is a vertex Rect with a uv Rect and a counter-clockwise flag.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Ui.Orthographic
{
	public class PixVert
	{
		public PixVert(float x, float y, Rect uv)
		{
			X = x;
			Y = y;
			Uv = uv;
		}
		
		/// <summary>
		/// With this overload, Uv keeps Rect's default value.
		/// </summary>
		public PixVert(float x, float y)
		{
			X = x;
			Y = y;
		}
		public float X { get; private set; }
		public float Y { get; private set; }
		public Rect Uv { get; private set; }
	}

	public class PixVert2
	{
		public PixVert2(Rect vert, Rect uv, bool rotateCcwise = false)
		{
			RotateCcwise = rotateCcwise;
			Vert = vert;
			Uv = uv;
		}

		public bool RotateCcwise {get; private set;}
		public Rect Vert { get; private set; }
		public Rect Uv { get; private set; }
	}
}
