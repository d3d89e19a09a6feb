using Dalvitro.Unity.Widgets;
using UnityEngine;

#if UNITY_EDITOR
#else
using Vector2 = UnityEngine.Vector2;
#endif

namespace Dalvitro.Unity.Ui.Orthographic
{
	public static class PivotOffsetBuilder
	{
		public static Vector2 Build(GuiPivotPoints pivot)
		{
			switch ( pivot )
			{
				case GuiPivotPoints.TopLeft:
					return new Vector2(0, 0);

				case GuiPivotPoints.TopCentre:
					return new Vector2(-0.5f, 0);

				case GuiPivotPoints.TopRight:
					return new Vector2(-1f, 0);

				case GuiPivotPoints.MiddleLeft:
					return new Vector2(0, -0.5f);

				case GuiPivotPoints.MiddleCentre:
					return new Vector2(-0.5f, -0.5f);

				case GuiPivotPoints.MiddleRight:
					return new Vector2(-1f, -0.5f);

				case GuiPivotPoints.BottomLeft:
					return new Vector2(0, -1f);

				case GuiPivotPoints.BottomCentre:
					return new Vector2(-0.5f, -1f);

				case GuiPivotPoints.BottomRight:
					return new Vector2(-1f, -1f);

				default:
					return Vector2.zero;
			}
		}
	}
}
