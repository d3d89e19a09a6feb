/*
 * Builds and toggles the controls page of the in-game pause menu as one IInGameMenuTab. The
 * constructor only stores its inputs. CreateHeader and CreateBody must run before Enable, Disable
 * or UpdateTicker, because those methods dereference the header, labels and sheet that the two
 * create methods make. The header is a sprite plus two overlapping labels that show the same title
 * text in two styles. Enable and Disable swap the sprite, show one label and hide the other, and
 * show or hide the sheet.
 */
namespace Dalvitro.Unity.TTT.UI.Pause
{
    using System;
    using Dalvitro.Unity.Extensions;
    using JetBrains.Annotations;
    using Extensions;
    using Data;
    using Scenes.Match.ViewModels;
    using Ui.Orthographic;
    using Widget.Sheets;
    using Widgets;
    using Atlases;
    using Dalvitro.Unity.TTT.Atlases;
    using Scenes.MainMenu.Widgets;
    using Translations.Screens.Widget;
    using Widgets;
    using InGameMenu;
    using Interfaces.Ui;

    public class ControlsTab : IInGameMenuTab
    {
        /// <summary>
        /// Extra vertical shift added to the sheet's base y of 120; with the default of 0 the sheet
        /// sits at (100, 120).
        /// </summary>
        readonly float bodyYOffset;
        [NotNull] readonly IControlsSheetTranslations translation;
        [NotNull] readonly PauseViewModel.ControlsType model;
        [NotNull] readonly Action onHeaderClick;
        [NotNull] readonly bool showInfo;

        Graphic header;
        ControlsSheetView sheet;
        Label titleOn;
        Label titleOff;

        public ControlsTab([NotNull] IControlsSheetTranslations translation,
                           [NotNull] PauseViewModel.ControlsType model,
                           [NotNull] Action onHeaderClick,
                           [NotNull] bool showInfo,
                           float bodyYOffset = 0)
        {
            this.translation = translation;
            this.model = model;
            this.onHeaderClick = onHeaderClick;
            this.showInfo = showInfo;
            this.bodyYOffset = bodyYOffset;
        }

        public void CreateBody([NotNull] Dalvitro.Unity.Widgets.IInstance parent, [NotNull] Dalvitro.Unity.Widgets.IMaterialis material)
        {
            // The sheet is prepared and shown, then disabled straight away, so the body starts
            // hidden until Enable is called.
            sheet = new ControlsSheetView(parent, material, new Point((SX)100f, (SY)120f + bodyYOffset), model, showInfo, translation);
            sheet.PrepareAndDisplay();
            sheet.Disable();
        }

        public void CreateHeader([NotNull] Dalvitro.Unity.Widgets.IInstance parent, [NotNull] Dalvitro.Unity.Widgets.IMaterialis material, Point position)
        {
            header = Graphic.Create(material.Material,
                                                        PauseScreenForegroundAtlas.ControlsOff,
                                                        name:"Controls",
                                                        position:position + (Point)new SPoint(20, 11),
                                                        parent:parent);
            // Both labels share text, width and position and differ only in style: silver titleOn
            // is the selected look and blue titleOff the unselected one.
            titleOn = Label.Create(translation.Title.Text, translation.Title.Text, Styles.TitleSilver, width:(SX)190f, parent:parent, position:position + (Point)new SPoint(90, 40), zindex:2 + Label.AddZIndexDebugValue());
            titleOff = Label.Create(translation.Title.Text, translation.Title.Text, Styles.TitleBlue, width:(SX)190f, parent:parent, position:position + (Point)new SPoint(90, 40), zindex:2 + Label.AddZIndexDebugValue());
            // Only the blue label starts visible, which matches the ControlsOff sprite the header
            // is created with.
            titleOn.Disable();

            // All three header parts call the same callback, so a click anywhere on the header
            // requests this tab.
            header.MakeClickable(onHeaderClick);
            titleOn.MakeClickable(onHeaderClick);
            titleOff.MakeClickable(onHeaderClick);
        }

        /// <summary>
        /// Returns the header to its unselected look and hides the body; together with Enable this
        /// keeps exactly one of the two title labels visible.
        /// </summary>
        public void Disable()
        {
            header.Sprite = PauseScreenForegroundAtlas.ControlsOff;
            titleOn.Disable();
            titleOff.Enable();
            sheet.Disable();
        }

        public void Displayed()
        {
            
        }

        public void Dispose()
        {
            sheet.DisposeIfNotNull();
        }

        public void Enable()
        {
            header.Sprite = PauseScreenForegroundAtlas.ControlsOn;
            titleOn.Enable();
            titleOff.Disable();
            sheet.Enable();
        }

        public void UpdateTicker()
        {
            sheet.UpdateTicker(TickerUnity.Display);
        }
    }
}
