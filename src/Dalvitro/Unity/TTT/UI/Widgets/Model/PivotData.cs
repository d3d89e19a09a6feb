/*
 * Turns a text anchor into bounds and offset padding derived from an inner margin. Bottom and
 * baseline anchors widen the upper bound by two margins and offset by one. Middle anchors pad both
 * bounds by one margin with no offset, and top anchors mirror the bottom case downward. Anchors
 * not listed keep all three values at 0.
 */
namespace Dalvitro.Unity.TTT.UI.Widgets.Model
{
    internal struct PivotData
    {
        public PivotData(TextAnchor2 textAnchor, float innerMargin) : this()
        {
            switch (textAnchor)
            {
                case TextAnchor2.BaselineLeft:
                case TextAnchor2.BaselineCenter:
                case TextAnchor2.BaselineRight:

                        // With no statements between them, the baseline labels share the bottom
                        // case; margin 4 gives max 8, min 0 and offset 4.
                        case TextAnchor2.BottomLeft:
                        case TextAnchor2.BottomCenter:
                        case TextAnchor2.BottomRight:
                            MaxBoundsPadding = innerMargin*2f;
                            MinBoundsPadding = 0f;
                            OffsetPadding = innerMargin;
                            break;

                case TextAnchor2.MiddleLeft:
                case TextAnchor2.MiddleCenter:
                case TextAnchor2.MiddleRight:
                    MaxBoundsPadding = innerMargin;
                    MinBoundsPadding = -innerMargin;
                    OffsetPadding = 0f;
                    break;
                case TextAnchor2.RenderedTopLeft:
                case TextAnchor2.RenderedTopCenter:
                case TextAnchor2.RenderedTopRight:

                        case TextAnchor2.TopLeft:
                        case TextAnchor2.TopCenter:
                        case TextAnchor2.TopRight:
                            MaxBoundsPadding = 0f;
                            MinBoundsPadding = -innerMargin*2f;
                            OffsetPadding = -innerMargin;
                            break;
            }
        }

        public float MaxBoundsPadding { get; private set; }
        public float MinBoundsPadding { get; private set; }
        public float OffsetPadding { get; private set; }
    }
}
