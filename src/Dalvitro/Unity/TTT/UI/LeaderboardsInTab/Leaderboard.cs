/*
 * Builds an on-screen leaderboard by cloning a template row game object once per entry and passing
 * each clone to Row, all under one new OverlayGroup. Both factories walk their sequence with a
 * counter: its current value picks the row position and score from the view model, and its
 * pre-incremented value gives a 1-based order. The highlighter is passed in and can be the same
 * instance for several leaderboards, so Show sets its position and visibility each time, while
 * Hide leaves it alone.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Scenes.Dev;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.LeaderboardsInTab
{
    public class Leaderboard : ILeaderboard
    {
        /// <summary>
        /// Can be one instance shared across leaderboards, so its state is whatever the last Show
        /// call set.
        /// </summary>
        private readonly IInstance highlighter;
        private readonly OverlayGroup overlayGroup;
        private readonly Vector3 position;
        private readonly bool showHighlighter;

        private Leaderboard(OverlayGroup overlayGroup, IInstance highlighter, bool showHighlighter, Vector3 position)
        {
            this.overlayGroup = overlayGroup;
            this.highlighter = highlighter;
            this.showHighlighter = showHighlighter;
            this.position = position;
        }

        public static ILeaderboard CreateEvent(LeaderboardVM vm, IInstance parent, IInstance highlighter, IInstance row, IEnumerable<int> scores, string eventTitle)
        {
            var i = 0;
            var overlayGroup = new OverlayGroup("Event Leaderboard", null, new SPoint(0, 0), parent);

            scores.ForEach(
                score =>
                {
                    IInstance clone = new StandardInstance(UnityEngine.Object.Instantiate(row.GameObject));

                    // Named arguments are evaluated left to right, so the first entry uses row
                    // position and score index 0 and order 1, and the second uses 1, 1 and 2. The
                    // shown score comes from vm by index, not from the sequence item.
                    Row.CreateEvent(overlayGroup, clone, vm.GetRowPosition(i), eventTitle, score: vm.GetScore(i), order: vm.GetFormattedOrder(++i));
                });

            return new Leaderboard(overlayGroup, highlighter, vm.ShowHighlighter, vm.HighlighterPosition);
        }

        public static ILeaderboard CreateGroup(LeaderboardVM vm, IInstance parent, IInstance highlighter, IInstance row, IEnumerable<IArcadePlayerScore> group)
        {
            var i = 0;
            var overlayGroup = new OverlayGroup("Group Leaderboard", null, new SPoint(0, 0), parent);

            group.ForEach(
                g =>
                {
                    IInstance clone = new StandardInstance(UnityEngine.Object.Instantiate(row.GameObject));

                    // Same indexing as the event rows; each entry supplies only its Name.
                    Row.CreateGroup(overlayGroup, clone, vm.GetRowPosition(i), g.Name, score: vm.GetScore(i), order: vm.GetFormattedOrder(++i));
                });

            return new Leaderboard(overlayGroup, highlighter, vm.ShowHighlighter, vm.HighlighterPosition);
        }

        public void Hide()
        {
            overlayGroup.Enabled = false;
        }

        public void Show()
        {
            // The position is written only when the highlighter will be visible.
            if (this.showHighlighter)
            {
                this.highlighter.LocalPosition = this.position;
            }

            this.highlighter.Enabled = this.showHighlighter;
            overlayGroup.Enabled = true;
        }
    }
}
