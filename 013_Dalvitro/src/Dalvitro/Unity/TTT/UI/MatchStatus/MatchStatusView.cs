using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.MatchStatus
{
    /// <summary>
    /// Overlay with a title and, when the view model asks for it, a subtitle; it starts fully
    /// transparent.
    /// </summary>
    public class MatchStatusView : OverlayGroup, IMatchStatus
    {
        public MatchStatusView(MatchStatusVM vm) : base(name: "MatchStatus Group", position: new Point(0, 0), zIndex: 1)
        {
            Label.Create(name: "Title", text: vm.Title.Text, style: Styles.TitleBlue, instance: this,
                 center: vm.Title.GetSPointOr(0, 30),
                textSize: 80.SX(), lineSpacing: 4.SX(),
                anchor: TextAnchor2.MiddleCenter, alignment: TextAlignment2.Center, overflow: TextOverflowX.Resize);

            // The subtitle label is only created when this flag is set, so nothing else here
            // refers to it.
            if (vm.ShowSubtile)
            {
                Label.Create(name: "Subtitle", text: vm.Subtitle.Text,
                    font: Fonts.TrebuchetMs,
                    textSize: 40.SX(),
                    instance: this,
                    center: vm.Subtitle.GetSPointOr(0, 100),
                    zIndex: 2 + Label.AddZIndexDebugValue(0.1f),
                    width: 600.SX(),
                    anchor: TextAnchor2.MiddleCenter,
                    alignment: TextAlignment2.Center,
                    overflow: TextOverflowX.Resize,
                    lineSpacing: 2.8f.SX(),
                    charSpacing: 0.6f);
            }
            // Built invisible; showing it depends on whoever fades the group in.
            this.SetAlpha(0);
        }

        protected override void OnDispose()
        {
            this.DisposeIfNotNull();
        }
    }
}
