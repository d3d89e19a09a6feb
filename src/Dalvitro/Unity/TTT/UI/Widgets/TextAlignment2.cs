/*
 * Declares two enums: four horizontal alignments, and twenty-one anchors that each pair a vertical
 * reference with left, center or right.
 */
using UnityEngine;
namespace Dalvitro.Unity.TTT.UI.Widgets {
    public enum TextAlignment2 { Left, Center, Right, Justify }
    public enum TextAnchor2 {
        BaselineLeft, BaselineCenter, BaselineRight,
        BottomLeft, BottomCenter, BottomRight,
        MiddleLeft, MiddleCenter, MiddleRight,
        RenderedBottomLeft, RenderedBottomCenter, RenderedBottomRight,
        RenderedMiddleLeft, RenderedMiddleCenter, RenderedMiddleRight,
        RenderedTopLeft, RenderedTopCenter, RenderedTopRight,
        TopLeft, TopCenter, TopRight
    }
}
