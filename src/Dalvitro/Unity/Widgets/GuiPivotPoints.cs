/*
 * Nine pivot points on a three-by-three grid, numbered 0 for TopLeft through 8 for BottomRight,
 * row by row.
 */
namespace Dalvitro.Unity.Widgets
{
	public enum GuiPivotPoints
	{
		TopLeft,
		TopCentre,
		TopRight,
		MiddleLeft,
		MiddleCentre,
		MiddleRight,
		BottomLeft,
		BottomCentre,
		BottomRight
	}
}
