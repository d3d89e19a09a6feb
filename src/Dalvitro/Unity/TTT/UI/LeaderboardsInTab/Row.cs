/*
 * Lays out one leaderboard row. CreateRow makes a Row overlay group at the given position, moves
 * the cloned row graphic into it at the origin and half scale, and adds an order label and a score
 * label. The public methods then add a left-aligned text label, an event title or a player name,
 * to that group. All labels share font and size and cut overflowing text with
 * TextOverflowX.Aposiopesis.
 */
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.LeaderboardsInTab
{
    public static class Row
    {
        public static void CreateEvent(IInstance parent, IInstance rowClone, Vector3 rowPosition, string eventTitle, string order, string score)
        {
            var instance = CreateRow(parent, rowClone, rowPosition, order, score, new SPoint(32, 15), new SPoint(330, 15));

            // Starts at x 75 with a 235-wide box, so a long title is cut before it reaches the
            // score at x 330.
            Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
                "Event",
                eventTitle,
                null,
                Fonts.TrebuchetMs,
                (SX)20f,
                instance,
                new SPoint(75f, 15),
                zindex: 2 + Label.AddZIndexDebugValue(),
                textAnchor: TextAnchor2.TopLeft,
                width: (SX)235f,
                alignment: global::Dalvitro.Unity.TTT.UI.Widgets.TextAlignment2.Left,
                overflowX: TextOverflowX.Aposiopesis
            );
        }

        public static void CreateGroup(IInstance parent, IInstance rowClone, Vector3 rowPosition, string name, string order, string score)
        {
            var instance = CreateRow(parent, rowClone, rowPosition, order, score, new SPoint(32, 15), new SPoint(330, 15));

            // Placed like the event title; only the label name, text and box width differ.
            Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
                "Name",
                name,
                null,
                Fonts.TrebuchetMs,
                (SX)20f,
                instance,
                new SPoint(75f, 15),
                zindex: 2 + Label.AddZIndexDebugValue(),
                textAnchor: TextAnchor2.TopLeft,
                width: (SX)235.71428f,
                alignment: global::Dalvitro.Unity.TTT.UI.Widgets.TextAlignment2.Left,
                overflowX: TextOverflowX.Aposiopesis
            );
        }

        private static IInstance CreateRow(IInstance parent, IInstance rowClone, Vector3 rowPosition, string order, string score, Point orderPosition, Point scorePosition)
        {
            // The z component of the position is cast to int and used as the group's draw order.
            var newGroup = new OverlayGroup("Row", null, rowPosition, parent, zOrder: (int)rowPosition.z);

            // Reparenting comes first so the local position and scale set next are relative to the
            // new group.
            rowClone.Parent = newGroup;
            rowClone.LocalPosition = new SPoint(0, 0);
            rowClone.LocalScale = new Vector3((SX)0.5f, (SX)0.5f, 1f);

            // Anchored middle-right in a 45-wide box, so order numbers of different lengths line
            // up on their right edge.
            Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
                "Order",
                order,
                null,
                Fonts.TrebuchetMs,
                (SX)20f,
                newGroup,
                orderPosition,
                zindex: 2 + Label.AddZIndexDebugValue(),
                textAnchor: TextAnchor2.MiddleRight,
                width: (SX)45f,
                alignment: global::Dalvitro.Unity.TTT.UI.Widgets.TextAlignment2.Right,
                overflowX: TextOverflowX.Aposiopesis
            );

            Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
                "Score",
                score,
                null,
                Fonts.TrebuchetMs,
                (SX)20f,
                newGroup,
                scorePosition,
                zindex: 2 + Label.AddZIndexDebugValue(),
                textAnchor: TextAnchor2.TopLeft,
                width: (SX)85f,
                alignment: global::Dalvitro.Unity.TTT.UI.Widgets.TextAlignment2.Left,
                overflowX: TextOverflowX.Aposiopesis
            );

            return newGroup;
        }
    }
}
