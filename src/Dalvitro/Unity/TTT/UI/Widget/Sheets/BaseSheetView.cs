/*
 * Provides the shared base for option sheets: a subclass creates its root widget with CreateSheet
 * during OnPrepare, stores it in sheet, and fills it with red or black panels. Each panel carries
 * an icon, a title and an optional info button. Helpers then attach a slider with a live value
 * label, or a toggle switch with two labels, to a panel. Enable and Disable act on sheet first and
 * then call overridable hooks, so sheet must be assigned before either is called. Display finishes
 * at once, with no animation.
 */
namespace Dalvitro.Unity.TTT.UI.Widget.Sheets
{
    using System;
    using static Assets;
    using Atlases;
    using Dalvitro.Unity.TTT.Atlases;
    using Extensions;
    using Dalvitro.Unity.Extensions;
    using Scenes.Match.Views.Pause;
    using Ui.Orthographic;
    using UI.Widgets;
    using Dalvitro.Unity.Widgets;
    using Widgets = Dalvitro.Unity.Widgets;
    using Color = UnityEngine.Color;

    public abstract class BaseSheetView : View<NullPresenter>, Interfaces.Ui.ISheet
    {
        /// <summary>
        /// Root widget of the sheet; set by subclasses in OnPrepare and used by Enable, Disable and
        /// subclass disposal.
        /// </summary>
        protected Widgets.IInstance sheet;

        protected BaseSheetView()
            : base(new NullPresenter())
        {
        }

        protected override void OnDisplay(Action oc)
        {
            // Calls the completion callback straight away; a sheet has nothing of its own to
            // animate in.
            oc();
        }

        protected override void OnDispose()
        {
        }

        protected override void OnPrepare()
        {
        }

        protected static Scenes.Match.Views.Pause.Slider AddSlider(Widgets.IInstance panel, IMaterialis material, int min, int max, float initialValue)
        {
            var slider = new Slider("Slider", panel, new SPoint(360, 36), material, 3, (SX)240, min, max, PauseScreenForegroundAtlas.SliderLeftCap, PauseScreenForegroundAtlas.SliderRightCap, PauseScreenForegroundAtlas.SliderMiddle, PauseScreenForegroundAtlas.BigDot, true, true);
            var label = Label.Create("Value", string.Empty, null, Fonts.CooperBlackBt, (SX)26, panel, new SPoint(350, 58), null, 3 + Label.AddZIndexDebugValue(0.1f), null, Color.white, null, (SX)50, null, TextAnchor2.MiddleCenter, TextAlignment2.Center, TextOverflowX.Visible, null, null, null, (SX)2);

            // The label text follows every change, shown with no decimals; the handler is attached
            // before the initial value is set so the label can pick that value up.
            slider.Changed += v => label.Text = v.Round(0).ToString();
            slider.Value = initialValue;

            return slider;
        }

        protected static ToggleSwitch AddToggle(Widgets.IInstance panel, IMaterialis material, string leftText, string rightText, bool initialValue)
        {
            var toggle = new ToggleSwitch("Toggle", panel, new SPoint(400, 36), material, 3, initialValue);
            // Initial colours mirror the Changed handler: when initialValue is true the left label
            // is grey and the right white, and the reverse when it is false.
            var leftLabel = Label.Create("LeftLabel", leftText, null, Fonts.CooperBlackBt, (SX)26, panel, new SPoint(395, 58), null, 3 + Label.AddZIndexDebugValue(0.1f), null, initialValue ? Color.grey : Color.white, null, (SX)200, null, TextAnchor2.MiddleCenter, TextAlignment2.Center, TextOverflowX.Visible, null, null, null, (SX)2);
            var rightLabel = Label.Create("RightLabel", rightText, null, Fonts.CooperBlackBt, (SX)26, panel, new SPoint(524, 58), null, 3 + Label.AddZIndexDebugValue(0.1f), null, initialValue ? Color.white : Color.grey, null, (SX)115, null, TextAnchor2.TopLeft, TextAlignment2.Left, TextOverflowX.Visible, null, null, null, (SX)2);

            toggle.Changed += b =>
                {
                    // Both labels are suspended while their colours swap and resumed with a render
                    // afterwards.
                    leftLabel.Suspend();
                    rightLabel.Suspend();

                    if (b)
                    {
                        leftLabel.Color = Color.grey;
                        rightLabel.Color = Color.white;
                    }
                    else
                    {
                        leftLabel.Color = Color.white;
                        rightLabel.Color = Color.grey;
                    }

                    leftLabel.ResumeAndRender();
                    rightLabel.ResumeAndRender();
                };

            // Tapping a label selects its side: the left label sets the toggle to false, the right
            // one sets it to true.
            leftLabel.MakeClickable(() => toggle.Value = false);
            rightLabel.MakeClickable(() => toggle.Value = true);

            return toggle;
        }

        protected static Panel CreateBlackPanel(Widgets.IInstance parent, IMaterialis material, string name, float y, Sprite iconSprite, string text, Action onInfo = null, bool showInfo = false)
        {
            // Red and black panels differ only in the panel factory and in the stroke and text
            // colours passed to CreatePanel.
            var panel = Panel.CreateBlack(new SPoint(0, y), 19, 3, parent, name, 1);
            CreatePanel(panel, material, iconSprite, ColorExtensions.FromRGBA(136, 129, 131, 255), ColorExtensions.FromRGBA(13, 13, 13, 255), text, onInfo, showInfo);
            return panel;
        }

        private static void CreatePanel(Widgets.IInstance panel, IMaterialis material, Sprite iconSprite, Color strokeColor, Color colour, string text, Action onInfo = null, bool showInfo = false)
        {
            Graphic.Create(material.Material, iconSprite, null, "Icon", new SPoint(-22, 18), null, 2, panel, 1);
            Label.Create(text, text, null, Fonts.CooperBlackBt, (SX)45, panel, new SPoint(37, 64), null, 2 + Label.AddZIndexDebugValue(0.1f), null, colour, null, (SX)265, null, TextAnchor2.TopLeft, TextAlignment2.Left, TextOverflowX.Visible, null, null, null, (SX)1, strokeColor);

            // Without showInfo no info button is made, so onInfo is never wired and may stay null.
            if (!showInfo)
            {
                return;
            }

            Graphic.Create(material.Material, PauseScreenForegroundAtlas.Info, null, "Info", new SPoint(638, 20), null, 2, panel, 1).MakeClickableWithAnimation(onInfo);
        }

        protected static Panel CreateRedPanel(Widgets.IInstance parent, IMaterialis material, string name, float y, Sprite iconSprite, string text, Action onInfo = null, bool showInfo = false)
        {
            var panel = Panel.CreateRed(new SPoint(0, y), 19, 3, parent, name, 1);
            CreatePanel(panel, material, iconSprite, ColorExtensions.FromRGBA(202, 143, 145, 255), ColorExtensions.FromRGBA(71, 0, 0, 255), text, onInfo, showInfo);
            return panel;
        }

        protected static Widgets.IInstance CreateSheet(Widgets.IInstance parent, string name, Point position)
        {
            return new OverlayGroup(name, null, position: position, parent: parent);
        }

        public void Disable()
        {
            // The widget is disabled before the hook runs, so overrides see the sheet already
            // inactive; Enable below keeps the same order.
            this.sheet.Disable();
            this.OnDisable();
        }

        public void Enable()
        {
            this.sheet.Enable();
            this.OnEnable();
        }

        protected virtual void OnDisable()
        {
        }

        protected virtual void OnEnable()
        {
        }

        public virtual void UpdateTicker(Action<string> updateTicker)
        {
        }
    }
}
