/*
 * Turns a pivot point and a graphic's size into a pixel inset rect. The rect's origin is shifted
 * so the chosen point of the graphic sits at the object's position.
 */
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    public class GuiGraphicWorldSpacePivotPositioner
    {
        public Rect CalculatePixelInset(GuiPivotPoints pivotPoint, float width, float height)
        {
            // left and bottom are the offsets of the rect's lower-left corner from the pivot. For
            // example, MiddleCentre with width 100 and height 40 gives left -50 and bottom -20.
            float left;
            float bottom;
            switch(pivotPoint)
            {
            case GuiPivotPoints.TopLeft:
                left = 0;
                bottom = -height;
                break;
            case GuiPivotPoints.TopCentre:
                left = -(width/2);
                bottom = -height;
                break;
            case GuiPivotPoints.TopRight:
                left = -width;
                bottom = -height;
                break;
            case GuiPivotPoints.MiddleLeft:
                left = 0;
                bottom = -(height/2);
                break;
            case GuiPivotPoints.MiddleCentre:
                left = -(width/2);
                bottom = -(height/2);
                break;
            case GuiPivotPoints.MiddleRight:
                left = -width;
                bottom = -(height/2);
                break;
            case GuiPivotPoints.BottomLeft:
                left = 0;
                bottom = 0;
                break;
            case GuiPivotPoints.BottomCentre:
                left = -(width/2);
                bottom = 0;
                break;
            case GuiPivotPoints.BottomRight:
                left = -width;
                bottom = 0;
                break;
            // Any value not listed is treated like BottomLeft, with no offset.
            default:
                left = 0;
                bottom = 0;
                break;
            }
            // Width and height pass through unchanged; only the origin moves.
            return new Rect(left, bottom, width, height);
        }
    }
}
