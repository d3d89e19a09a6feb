/*
 * Builds an overlay group that shows a title label and, when the view model asks for it, a
 * subtitle label. Each label takes its text and position from the view model, with fixed
 * coordinates passed as the alternative. Sizes are scaled through SX. The whole group starts fully
 * transparent.
 */
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.MatchStatus
{
    public class MatchStatusView : OverlayGroup, IMatchStatus
    {
        public MatchStatusView(MatchStatusVM vm) : base(name: "MatchStatus Group", position: new Point(0, 0), zOrder: 1)
        {
            Label.Create(name: "Title", text: vm.Title.Text, style: Styles.TitleBlue, parent: this,
                 position: vm.Title.GetSPointOr(0, 30),
                fontSize: 80.SX(), leading: 4.SX(),
                textAnchor: TextAnchor2.MiddleCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Scaled);

            // The subtitle is only created when this flag is set, so the group may hold just the
            // title.
            if (vm.ShowSubtile)
            {
                Label.Create(name: "Subtitle", text: vm.Subtitle.Text,
                    font: Fonts.TrebuchetMs,
                    fontSize: 40.SX(),
                    parent: this,
                    position: vm.Subtitle.GetSPointOr(0, 100),
                    zindex: 2 + Label.AddZIndexDebugValue(0.1f),
                    width: 600.SX(),
                    textAnchor: TextAnchor2.MiddleCenter,
                    alignment: TextAlignment2.Center,
                    overflowX: TextOverflowX.Scaled,
                    leading: 2.8f.SX(),
                    tracking: 0.6f);
            }
            // Alpha is set to zero after all children exist so that the labels start hidden too.
            // Nothing in this class raises the alpha again.
            this.SetAlpha(0);
        }

        protected override void OnDispose()
        {
            this.DisposeIfNotNull();
        }
    }
}
