/*
 * Builds the time-up results overlay for a career match from a view model and handles its
 * continue, restart and quit buttons. OnPrepare creates every graphic, label and button panel,
 * then sets the main panel's Y to minus the screen height; OnDisplay slides it to Y 83 and
 * animates the button panels once the slide finishes. Half a second after the button panels start
 * animating, the results music starts and the display callback is invoked. Continue, whether from
 * its button or the back button, disables input and slides everything out before invoking its
 * callback and disposing the view. Quit and restart disable input and invoke their callbacks at
 * once, with no animation.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Dalvitro.Unity.TTT.Audio;


namespace Dalvitro.Unity.TTT.UI.TimesUp.Career
{
    public class TimesUpCareerView : View<NullPresenter>, ITimesUp
    {
        /// <summary>
        /// Supplied by the owner; requestContinue is invoked only after the slide-out completes,
        /// while quit and restart are invoked immediately.
        /// </summary>
        private readonly Action requestContinue;
        private readonly Action requestQuit;
        private readonly Action requestRestart;
        private readonly ITimesUpTranslations translations;
        private readonly TimesUpCareerVM vm;
        /// <summary>
        /// Both button panels are created in OnPrepare, in one of two layouts chosen by
        /// vm.DisplayQuitButton.
        /// </summary>
        private ClearPanel continuePanel;
        private IMaterialis eventMaterial;
        /// <summary>
        /// Root group for the whole overlay; the main panel and both button panels are parented to
        /// it.
        /// </summary>
        private OverlayGroup instance;
        private ClearPanel leftClearPanel;
        private Panel panel;
        private IMaterialis pauseMaterial;
        private IMaterialis pictureMaterial;
        
        public TimesUpCareerView(TimesUpCareerVM vm, Action requestContinue, Action requestRestart, Action requestQuit, ITimesUpTranslations translations) 
            : base(new NullPresenter())
        {
            this.vm = vm;
            this.requestContinue = requestContinue;
            this.requestRestart = requestRestart;
            this.requestQuit = requestQuit;
            this.translations = translations;
            // The back button runs the same handler as the Continue button; AnimateOut deregisters
            // it.
            RegisterBackButtonAction(OnContinueRequested);
        }

        /// <summary>
        /// Delegates entirely to the view model.
        /// </summary>
        public TimesUpViewModelGameState SaveGameState() => vm.SaveGameState();

        protected override void OnDisplay(Action oc)
        {
            // Needs OnPrepare to have run first, since panel and both button panels are created
            // there.
            panel.MoveTo(0.1f, iTween.EaseType.easeOutQuad, y: (PY) 83f, time: 0.4f, onComplete: () =>
            {
                leftClearPanel.AnimateIn(0f, 0.4f, true, null);
                continuePanel.AnimateIn(0f, 0.4f, true, null);
                // Starts as the 0.4 s button animations begin, so the music and callback come 0.1
                // s after those animations end.
                Wait
                    .For(0.5f)
                    .Then(() =>
                    {
                        MusicPlayer.Instance.PlayResults();
                        oc();
                    });
            });
            // Plays at once, while the panel is still moving.
            Sfx.Effects.OptionsOverlayOpen()
                .Play(0f);
        }

        /// <summary>
        /// Releases the three retained materials first, then disposes the root group and both
        /// button panels.
        /// </summary>
        protected override void OnDispose()
        {
            pictureMaterial.ReleaseIfNotNull();
            eventMaterial.ReleaseIfNotNull();
            pauseMaterial.ReleaseIfNotNull();
            instance.DisposeIfNotNull();
            continuePanel.DisposeIfNotNull();
            leftClearPanel.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            // The button panels are parented here rather than to panel, so they stay put during
            // the panel's move and run their own animations.
            instance = new OverlayGroup("TimesUpView", position: new PPoint(0f, 0f));
            
            // Both materials are retained here and released in OnDispose; pictureMaterial is
            // shared by the medal, threshold icons and the clock or badge.
            pauseMaterial = new Materialis(Shaders.AlphaSelfIllum, Textures.Atlases.PauseScreenForegroundAtlas).Retain();
            pictureMaterial = new Materialis(Shaders.AlphaSelfIllum, Textures.Atlases.TimesUpAtlas).Retain();

            panel = CreatePanel(instance);

            // The event picture texture is chosen by vm.EventIndex, and its shader gets a
            // _Multiplier of 0.3.
            eventMaterial = new Materialis(Shaders.AlphaSelfIllumAlphaCombineWithMultiplier,
                textures.TimesUpEvent(vm.EventIndex)).Retain();
            eventMaterial.SetFloat("_Multiplier", 0.3f);

            panel.AddGraphic(eventMaterial.Material, position: new SPoint(8f, 12f), zOrder: 2f,
                name: "Picture");

            CreateTitle(panel);
            // The message's horizontal position comes from the view model.
            CreateMessage(panel, vm.MessageX, vm.Message);

            // The medal is drawn only when the view model supplies a sprite.
            if (vm.MedalSprite.HasValue)
                CreateMedal(panel, pictureMaterial, vm.MedalSprite.Value);
            
            // Reads the panel and pictureMaterial fields, so it must run after both are assigned
            // above.
            CreateMedalThresholds();

            // Exactly one of the personal-best badge or the clock graphic is shown.
            if (vm.IsPersonalBest)
                CreatePersonalBestGraphic(panel, pictureMaterial);
            else
                CreateClockGraphic(panel, pictureMaterial);

            CreateChildView(panel, vm.Rows, vm.RowXOffset);

            // The quit layout builds the left panel first because the continue panel copies its
            // FontSize so both sets of button text match.
            if (vm.DisplayQuitButton)
            {
                leftClearPanel
                    = CreateQuitRestartPanel(pauseMaterial);
                continuePanel
                    = CreateContinuePanel(OnContinueRequested, leftClearPanel.FontSize);
            }
            else
            {
                leftClearPanel
                    = CreateRestartPanel();
                continuePanel
                    = CreateContinuePanel(OnContinueRequested);
            }

            // This start position is what OnDisplay moves the panel away from.
            panel.Y = -YScreen.height;
        }

        /// <summary>
        /// The back button is deregistered first so it cannot start a second slide-out. The panel
        /// moves to screen height plus 100 SY while the button panels go downwards, all over 0.4 s.
        /// The callback runs before Dispose, so the owner acts while the view still exists.
        /// </summary>
        private void AnimateOut(Action oc)
        {
            DeregisterBackButtonAction();
            panel.MoveTo(time: 0.4f, y: YScreen.height + (float) (SY) 100f, onComplete: () =>
            {
                oc.Invoke();
                Dispose();
            });
            leftClearPanel.AnimateOutDownwards(0f, 0.4f);
            continuePanel.AnimateOutDownwards(0f, 0.4f);
            Sfx.Effects.OptionsOverlayClose()
                .Play(0f);
        }

        /// <summary>
        /// Rows go into a child group 30 down inside the panel. For row i, a right-aligned label
        /// named "Label" plus i sits at x 550 and a left-aligned value named "Value" plus i at x
        /// 564, both at rows[i].Y. The whole group is then shifted by xOffset; an empty list yields
        /// an empty group.
        /// </summary>
        private static void CreateChildView(IInstance parent, IList<RowData> rows, float xOffset)
        {
            const string overlayGroupName = "ValuePairs";
            var overlayGroup = new OverlayGroup(overlayGroupName, parent: parent, position: new SPoint(0f, 30f));
            for (var i = 0; i < rows.Count; i++)
            {
                CreateTextLabel(overlayGroup, "Label" + i, rows[i].Label, rows[i].Y);
                CreateTextValue(overlayGroup, "Value" + i, rows[i].Value, rows[i].Y);
            }

            overlayGroup.LocalX = (SX) xOffset;
        }

        private static void CreateClockGraphic(IInstance parent, IMaterialis material)
        {
            Graphic.Create(material.Material, TimesUpAtlas.Clock, null, "Picture", new SPoint(37f, 102f), null, 5f, parent);
        }

        /// <summary>
        /// Used by the restart-only layout, which has no font size to match.
        /// </summary>
        private static ClearPanel CreateContinuePanel(Action onClick)
        {
            return ClearPanel.CreateContinue(onClick, (float?)(PY) 50f);
        }
        
        /// <summary>
        /// Used by the quit layout, passing the dual panel's font size.
        /// </summary>
        private ClearPanel CreateContinuePanel(Action onClick, float fontSize)
        {
            return ClearPanel.CreateContinue(onClick, fontSize, (PY) 50f);
        }
        
        private static void CreateMedal(IInstance parent, IMaterialis material,
            Sprite sprite)
        {
            // Placed above the panel's top edge, at y -27.
            Graphic.Create(material.Material, sprite, null, "Medal", new SPoint(489f, -27f), null, 5f, parent);
        }

        private static void CreateMessage(IInstance parent, float x, string text)
        {
            // Overflow is Visible here, so a long message is not cut off like the row and
            // threshold labels, which use Aposiopesis.
            Label.Create("Message", text, null, Fonts.BradleyHandBold, (SX) 24f, parent, new SPoint(x, 120f), null,
                5f + Label.AddZIndexDebugValue(0.1f), null, UnityEngine.Color.white, width: (SX) 400f,
                textAnchor: TextAnchor2.BottomCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Visible);
        }

        private static Panel CreatePanel(IInstance parent)
        {
            // zIndex 1 keeps the panel behind its content, which is drawn at z 2 and above.
            return Panel.CreateBlack(new SPoint(89f, 0f), 22, 15, parent, zIndex: 1f);
        }
        
        private void CreatePersonalBestGraphic(IInstance parent, IMaterialis material)
        {
            Graphic.Create(material.Material, TimesUpAtlas.HighscoreBadge, null, "PersonalBestGraphic",
                new SPoint(15f, 130f), null, 6f, parent);
        
            // The translated NewRecord text serves as both the label's name and its content. It is
            // drawn at z 6.1, above the badge at 6, and filled with the high-score text texture.
            Label.Create(translations.NewRecord.Text, translations.NewRecord.Text, font: Fonts.CooperBlackBt, fontSize: (SX) 32f,
            parent: parent, position: new SPoint(150f, 310f), zindex: 6.1f + Label.AddZIndexDebugValue(0.1f), fillTexture: (UnityEngine.Texture2D)Textures.Text.HighScore.Retain().Texture,
            width: (SX) 230f, textAnchor: TextAnchor2.MiddleRight, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Aposiopesis);
        }

        private static void CreateTextLabel(IInstance parent, string name, string text, float y)
        {
            Label.Create(name, text, null, Fonts.CooperBlackBt, (SX) 26f, parent, new SPoint(550f, y), null,
                5f + Label.AddZIndexDebugValue(0.1f), null, UnityEngine.Color.white, width: (SX) 290f,
                textAnchor: TextAnchor2.TopLeft, alignment: TextAlignment2.Right,
                overflowX: TextOverflowX.Aposiopesis);
        }
        
        private static void CreateTextValue(IInstance parent, string name, string text, float y)
        {
            Label.Create(name, text, null, Fonts.BradleyHandBold, (SX) 28f, parent, new SPoint(564f, y), null,
                5f + Label.AddZIndexDebugValue(0.1f), null, UnityEngine.Color.white, width: (SX) 100f,
                textAnchor: TextAnchor2.TopRight, alignment: TextAlignment2.Left,
                overflowX: TextOverflowX.Aposiopesis);
        }
        
        private void CreateMedalThresholds()
        {
            // The thresholds view model supplies each medal's x position, its text x position and
            // its display text from the three thresholds.
            var thresholds = new MedalThresholdsViewModel(vm.BronzeThreshold, vm.SilverThreshold, vm.GoldThreshold);
            const int y = 355;
            
            Graphic.Create(pictureMaterial.Material, TimesUpAtlas.Bronzesml, null, "BronzeMedal", new SPoint(thresholds.BronzeMedalX, y), null, 5f, panel);
            Graphic.Create(pictureMaterial.Material, TimesUpAtlas.Silversml, null, "SilverMedal", new SPoint(thresholds.SilverMedalX, y), null, 5f, panel);
            Graphic.Create(pictureMaterial.Material, TimesUpAtlas.Goldsml, null, "GoldMedal", new SPoint(thresholds.GoldMedalX, y), null, 5f, panel);

            // Text sits 20 below the icons, at 375.
            const int textY = y + 20;
            Label.Create("BronzeText", thresholds.Bronze, null, Fonts.BradleyHandBold, (SX) 28f, panel,
                new SPoint(thresholds.BronzeTextX, textY), null, 5f + Label.AddZIndexDebugValue(0.1f), null,
                UnityEngine.Color.white, width: (SX) 90f, textAnchor: TextAnchor2.TopCenter,
                alignment: TextAlignment2.Left, overflowX: TextOverflowX.Aposiopesis);
            Label.Create("SilverText", thresholds.Silver, null, Fonts.BradleyHandBold, (SX) 28f, panel,
                new SPoint(thresholds.SilverTextX, textY), null, 5f + Label.AddZIndexDebugValue(0.1f), null,
                UnityEngine.Color.white, width: (SX) 90f, textAnchor: TextAnchor2.TopCenter,
                alignment: TextAlignment2.Left, overflowX: TextOverflowX.Aposiopesis);
            Label.Create("GoldText", thresholds.Gold, null, Fonts.BradleyHandBold, (SX) 28f, panel,
                new SPoint(thresholds.GoldTextX, textY), null, 5f + Label.AddZIndexDebugValue(0.1f), null,
                UnityEngine.Color.white, width: (SX) 90f, textAnchor: TextAnchor2.TopCenter,
                alignment: TextAlignment2.Left, overflowX: TextOverflowX.Aposiopesis);
        }
        
        private ClearPanel CreateQuitRestartPanel(IMaterialis material)
        {
            // Quit and Retry share one left-hand panel at most 660 PX wide, 50 PY from the bottom.
            return ClearPanel.CreateLeftDualPanel(OnQuitRequested, OnRestartRequested, translations.Quit.Text,
                translations.Retry.Text, panelMaxWidth: (PX) 660f, yFromBottom: (PY) 50f, parent: instance);
        }

        private ClearPanel CreateRestartPanel()
        {
            return ClearPanel.CreateLeft(OnRestartRequested, translations.Retry.Text, (SX) 254f, yFromBottom: (PY) 50f, parent: instance);
        }

        private void CreateTitle(IInstance parent)
        {
            // The title text is translated, uses the silver title style at size 102, and is capped
            // at 420 SX wide.
            Label.Create("Title", translations.TimesUp.Text, Styles.TitleSilver, null, (SX) 102f,
                parent, new SPoint(17f, 5f), null,
                5f + Label.AddZIndexDebugValue(0.1f), null, null, null, (SX) 420f, null,
                TextAnchor2.TopCenter, TextAlignment2.Left,
                TextOverflowX.Aposiopesis, 10.045455f, strokeSize: (SX) 4.08f);
        }

        private void OnContinueRequested()
        {
            // Disabling input first stops repeated taps while the 0.4 s slide-out runs.
            DisableInput();
            AnimateOut(requestContinue);
        }

        private void OnQuitRequested()
        {
            // The view neither animates out nor disposes itself on this path.
            DisableInput();
            requestQuit.Invoke();
        }

        private void OnRestartRequested()
        {
            // As with quit, control passes straight to the owner with no exit animation.
            DisableInput();
            requestRestart.Invoke();
        }
    }
}
