/*
 * Builds the controls settings sheet: four stacked panels for grip, touch, offset and opacity,
 * each with a toggle or slider bound to the controls model. Every change writes through to the
 * model and marks the preferences as changed. On disposal, a changed set is reported to analytics
 * once before the widgets are torn down. Info buttons, when enabled, open a matching information
 * dialog built from the same translations.
 */
namespace Dalvitro.Unity.TTT.UI.Widget.Sheets
{
    using System;
    using Dalvitro.Unity.Extensions;
    using Analytics;
    using Data;
    using Extensions;
    using Scenes.Match.ViewModels;
    using Scenes.Match.Views.Pause;
    using Ui.Orthographic;
    using UI.Translations.Screens.Widget;
    using UI.Widgets;
    using Widget.Sheets.ControlInformations;
    using Dalvitro.Unity.Widgets;
    using Widgets = Dalvitro.Unity.Widgets;

    public class ControlsSheetView : BaseSheetView
    {
        /// <summary>
        /// Set by any control change after setup; checked only in OnDispose to decide whether to
        /// report analytics.
        /// </summary>
        private bool preferencesChanged;
        private Panel gripPanel;
        private ToggleSwitch gripToggle;
        private Panel offsetPanel;
        private Slider offsetSlider;
        private Panel opacityPanel;
        private Slider opacitySlider;
        private Panel touchPanel;
        private ToggleSwitch touchToggle;

        private readonly Widgets.IInstance parent;
        private readonly IMaterialis materialis;
        private readonly Point position;
        private readonly PauseViewModel.ControlsType model;
        private readonly bool showInfo;
        private readonly IControlsSheetTranslations translation;
        /// <summary>
        /// Holds the most recently opened information dialog, which OnDispose disposes.
        /// </summary>
        private Interfaces.Ui.IControlInformation informationDialog;

        public ControlsSheetView(Widgets.IInstance parent, IMaterialis materialis, Point position, PauseViewModel.ControlsType model, bool showInfo, IControlsSheetTranslations translation)
        {
            this.parent = parent;
            this.materialis = materialis;
            this.position = position;
            this.model = model;
            this.showInfo = showInfo;
            this.translation = translation;
        }

        protected override void OnPrepare()
        {
            sheet = CreateSheet(this.parent, "ControlsSheet", this.position);
            // Panels are stacked at multiples of y and alternate red and black; with y of 90 they
            // sit at 0, 90, 180 and 270.
            var y = Resolution.SwitchAR(90, 98);
            gripPanel = CreateRedPanel(this.sheet, this.materialis, "GripPanel", 0, TTT.Atlases.PauseScreenForegroundAtlas.IconGrip, this.translation.GripTitle.Text.ToUpper(), ShowInfoForGrip, this.showInfo);
            touchPanel = CreateBlackPanel(this.sheet, this.materialis, "TouchPanel", y, TTT.Atlases.PauseScreenForegroundAtlas.IconTouch, this.translation.TouchTitle.Text.ToUpper(), ShowInfoForTouch, this.showInfo);
            offsetPanel = CreateRedPanel(this.sheet, this.materialis, "OffsetPanel", y * 2, TTT.Atlases.PauseScreenForegroundAtlas.IconOffset, this.translation.OffsetTitle.Text.ToUpper(), ShowInfoForOffset, this.showInfo);
            opacityPanel = CreateBlackPanel(this.sheet, this.materialis, "OpacityPanel", y * 3, TTT.Atlases.PauseScreenForegroundAtlas.IconOpacity, this.translation.OpacityTitle.Text.ToUpper(), ShowInfoForOpacity, this.showInfo);

            // A toggle value of false selects the left option (Western, Absolute) and true selects
            // the right one (Penhold, Relative).
            gripToggle = AddToggle(this.gripPanel, this.materialis, this.translation.GripWestern.Text, this.translation.GripPenhold.Text, this.model.Grip);
            touchToggle = AddToggle(this.touchPanel, this.materialis, this.translation.TouchAbsolute.Text, this.translation.TouchRelative.Text, this.model.Touch);
            // Offset ranges from -10 to 10 and opacity from 0 to 10, each starting at the model's
            // stored value.
            offsetSlider = AddSlider(this.offsetPanel, this.materialis, -10, 10, this.model.Offset);
            opacitySlider = AddSlider(this.opacityPanel, this.materialis, 0, 10, this.model.Opacity);

            // Model handlers are attached only after the controls have received their initial
            // values, so setup does not mark the preferences as changed.
            gripToggle.Changed += v =>
                {
                    this.model.Grip = v;
                    preferencesChanged = true;
                };

            touchToggle.Changed += v =>
                {
                    this.model.Touch = v;
                    preferencesChanged = true;
                };

            offsetSlider.Changed += v =>
                {
                    this.model.Offset = v;
                    preferencesChanged = true;
                };

            opacitySlider.Changed += v =>
                {
                    this.model.Opacity = v;
                    preferencesChanged = true;
                };
        }

        private void ShowInfoForOpacity()
        {
            // Repeats the showInfo check, since the info buttons are only created when it is true.
            if (!showInfo)
            {
                return;
            }

            // Each tap creates a new dialog and replaces the stored reference.
            this.informationDialog = new OpacityControlInformationView(translation);
            this.informationDialog.PrepareAndDisplay();
        }

        private void ShowInfoForOffset()
        {
            if (!showInfo)
            {
                return;
            }

            this.informationDialog = new OffsetControlInformationView(translation);
            this.informationDialog.PrepareAndDisplay();
        }

        private void ShowInfoForTouch()
        {
            if (!showInfo)
            {
                return;
            }

            this.informationDialog = new TouchControlInformationView(translation);
            this.informationDialog.PrepareAndDisplay();
        }

        private void ShowInfoForGrip()
        {
            if (!showInfo)
            {
                return;
            }

            this.informationDialog = new GripControlInformationView(translation);
            this.informationDialog.PrepareAndDisplay();
        }

        protected override void OnDispose()
        {
            if (this.preferencesChanged)
            {
                // A true Grip maps to Penhold and a true Touch maps to Relative, matching the
                // right-hand label of each toggle.
                Analytics.Track.BatControlsChanged(this.model.Grip ? BatGrip.Penhold : BatGrip.Western, this.model.Touch ? BatControl.Relative : BatControl.Absolute, this.model.Offset, this.model.Opacity);
            }

            // Controls and the dialog are disposed before the panels that hold them, and the sheet
            // is disposed last.
            this.gripToggle.DisposeIfNotNull();
            this.offsetSlider.DisposeIfNotNull();
            this.opacitySlider.DisposeIfNotNull();
            this.touchToggle.DisposeIfNotNull();
            this.informationDialog.DisposeIfNotNull();

            this.gripPanel.DisposeIfNotNull();
            this.offsetPanel.DisposeIfNotNull();
            this.opacityPanel.DisposeIfNotNull();
            this.touchPanel.DisposeIfNotNull();
            this.sheet.DisposeIfNotNull();
        }

        public override void UpdateTicker(Action<string> updateTicker)
        {
            // The ticker shows the sheet's translated ticker text.
            updateTicker(this.translation.Ticker.Text);
        }
    }
}
