/*
 * Shows the time's-up screen at the end of an arcade run: the score, a personal-best badge or a
 * clock, the event leaderboards, and buttons to continue, retry and possibly quit. OnPrepare must
 * run before OnDisplay, because it creates every material, panel and widget that the later methods
 * use. It ends by parking the main panel off screen. OnDisplay then slides the panel in, brings in
 * the button panels, starts the results music and calls the completion callback. Continue, or the
 * back button, slides everything out and disposes the view, while Quit and Retry only lock input
 * and notify the owner.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.LeaderboardsInTab;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Style = Dalvitro.Unity.TTT.UI.Style;
using Color = UnityEngine.Color;
using Label = Dalvitro.Unity.TTT.UI.Widgets.Label;
using Texture2D = UnityEngine.Texture2D;

namespace Dalvitro.Unity.TTT.UI.TimesUp.Arcade
{
    public class TimesUpArcadeView : View<NullPresenter>, ITimesUp
    {
        /// <summary>
        /// The owner's callbacks. Each handler below disables input before it calls one of them, so
        /// a second tap cannot call it again.
        /// </summary>
        private readonly Action requestContinue;
        private readonly Action requestQuit;
        private readonly Action requestRestart;
        private readonly ITimesUpTranslations translations;
        private readonly TimesUpArcadeVM vm;

        /// <summary>
        /// These fields stay null until OnPrepare creates them. OnDispose uses the IfNotNull
        /// helpers, so it still works if preparation never ran.
        /// </summary>
        private ClearPanel continuePanel;
        private IMaterialis eventMaterial;
        private OverlayGroup instance;
        private LeaderboardView leaderboards;
        private ClearPanel leftClearPanel;
        private IMaterialis material;
        private Panel panel;
        private IMaterialis pauseMaterial;
        private IMaterialis pictureMaterial;

        /// <summary>
        /// Draws the clock sprite, with its top-left at (37, 102) on the panel, when the score is
        /// not a personal best.
        /// </summary>
        private static void CreateClockGraphic(IInstance parent, IMaterialis material)
        {
            UnityEngine.Material nativeMaterial = material.Material;
            Sprite clock = TimesUpAtlas.Clock;
            string text = "Picture";
            IInstance instance = parent;
            Point? point = new SPoint(37f, 102f);
            bool? ignoreZIndex = null;
            float num = 2f;
            IInstance iInstance = instance;
            Layer nullValue = null;
            Graphic.Create(nativeMaterial, clock, nullValue, text, point, ignoreZIndex, num, iInstance, 1f,
                GuiPivotPoints.TopLeft);
        }

        /// <summary>
        /// Used when no quit button is shown. The instance overload below passes the left panel's
        /// font size instead, so the Continue text matches the Quit/Retry text.
        /// </summary>
        private static ClearPanel CreateContinuePanel(Action onClick)
        {
            return ClearPanel.CreateContinue(onClick, (float?)(PY)50f, null, null, 2f);
        }

        private ClearPanel CreateContinuePanel(Action onClick, float fontSize)
        {
            return ClearPanel.CreateContinue(onClick, fontSize, (float)(PY)50f, null, 2f);
        }

        /// <summary>
        /// Creates the black backing panel at (87, 0) inside the overlay group. The title, score,
        /// graphics and leaderboards are all added to this panel.
        /// </summary>
        private static Panel CreatePanel(IInstance parent)
        {
            Point position = new SPoint(87f, 0f);
            int width = 22;
            int height = 15;
            IInstance parent1 = parent;
            return Panel.CreateBlack(position, width, height, parent1, "Panel");
        }
        
        public TimesUpArcadeView(TimesUpArcadeVM vm, Action requestContinue, Action requestRestart, Action requestQuit,
            ITimesUpTranslations translations) : base(new NullPresenter())
        {
            this.vm = vm;
            this.requestContinue = requestContinue;
            this.requestRestart = requestRestart;
            this.requestQuit = requestQuit;
            this.translations = translations;
            // The back button runs the same path as Continue.
            RegisterBackButtonAction(OnContinueRequested);
        }

        public TimesUpViewModelGameState SaveGameState()
        {
            return null;
        }

        protected override void OnDisplay(Action oc)
        {
            // After a 0.1 delay the panel eases to 60 on Y over 0.4. Only then do the button
            // panels animate in. 0.5 later the results music starts and oc is called, so the
            // caller learns the view is shown about 1.0 after the slide starts.
            panel.MoveTo(0.1f, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, (float)(PY)60f, null, iTween.LoopType.none, delegate
            {
                leftClearPanel.AnimateIn(0f, 0.4f);
                continuePanel.AnimateIn(0f, 0.4f);
                Wait.For(0.5f).Then(delegate
                {
                    MusicPlayer.Instance.PlayResults();
                    oc();
                });
            }, null);
            // This sound plays at once, at the start of the slide, not when it ends.
            Sfx.Effects.OptionsOverlayOpen().Play();
        }

        protected override void OnDispose()
        {
            // Each material was Retained in OnPrepare, and these calls release them.
            pauseMaterial.ReleaseIfNotNull();
            pictureMaterial.ReleaseIfNotNull();
            material.ReleaseIfNotNull();
            eventMaterial.ReleaseIfNotNull();
            instance.DisposeIfNotNull();
            leaderboards.DisposeIfNotNull();
            continuePanel.DisposeIfNotNull();
            leftClearPanel.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            // All four materials use self-illuminated alpha shaders over different atlases. The
            // event material uses a variant that takes a multiplier.
            pauseMaterial = new Materialis(Shaders.AlphaSelfIllum, Textures.Atlases.PauseScreenForegroundAtlas).Retain();
            pictureMaterial = new Materialis(Shaders.AlphaSelfIllum, Textures.Atlases.TimesUpAtlas).Retain();
            material = new Materialis(Shaders.AlphaSelfIllum, Textures.Atlases.LeagueTableAtlas).Retain();
            instance = new OverlayGroup("TimesUpArcadeView", null, new PPoint(0f, 0f));
            panel = CreatePanel(instance);
            eventMaterial =
                new Materialis(Shaders.AlphaSelfIllumAlphaCombineWithMultiplier, textures.TimesUpEvent(vm.EventIndex))
                    .Retain();
            eventMaterial.SetFloat("_Multiplier", 0.3f);
            panel.AddGraphic(eventMaterial.Material, null, new SPoint(8f, 12f));
            CreateTitle(panel);
            // The score is right-aligned inside a 430-wide box whose anchor is bottom-right at
            // (535, 75), with z index 5 like the title.
            Label.Create("Player Score", vm.PlayerCurrentScore, null, Fonts.CooperBlackBt, (float)(SX)50f, panel, new SPoint(535f, 75f), null, 5f + Label.AddZIndexDebugValue(0.1f), null, null, null, (float)(SX)430f, null, TextAnchor2.BottomRight, TextAlignment2.Center, TextOverflowX.Hidden, null, null, null, (float)(SX)4.8f);
            if (vm.IsPersonalBest)
            {
                CreatePersonalBestGraphic(panel, pictureMaterial);
            }
            else
            {
                CreateClockGraphic(panel, pictureMaterial);
            }

            // With a quit button, the left side becomes a Quit/Retry pair, and Continue takes that
            // pair's font size. Without one, the left side is a single Retry button.
            if (vm.DisplayQuitButton)
            {
                leftClearPanel = CreateQuitRestartPanel(pauseMaterial);
                continuePanel = CreateContinuePanel(OnContinueRequested, leftClearPanel.FontSize);
            }
            else
            {
                leftClearPanel = CreateRestartPanel();
                continuePanel = CreateContinuePanel(OnContinueRequested);
            }

            CreateLeaderboards();
            // Puts the panel a full screen height away from where it rests, so the move in
            // OnDisplay slides it into view.
            panel.Y = -YScreen.height;
        }
        
        private void AnimateOut()
        {
            // Deregistering first stops the back button from starting Continue again while the
            // exit runs.
            DeregisterBackButtonAction();
            // The panel moves to screen height plus 100 over 0.4, and Dispose is called when that
            // move finishes. The button panels leave over the same 0.4.
            panel.MoveTo(null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, YScreen.height + (float)(SY)100f, null, iTween.LoopType.none, Dispose, null);
            leftClearPanel.AnimateOutDownwards(0f, 0.4f);
            continuePanel.AnimateOutDownwards(0f, 0.4f);
            Sfx.Effects.OptionsOverlayClose().Play();
        }

        private void CreateLeaderboards()
        {
            LeaderboardsVM viewModel = new LeaderboardsVM(vm.EventTitle, vm.Player, vm.Friends, vm.GlobalPlayers, true);
            // The leaderboard view draws from the league-table material and is placed on the main
            // panel.
            leaderboards = new LeaderboardView(viewModel, panel, material);
        }

        private void CreatePersonalBestGraphic(IInstance parent, IMaterialis material)
        {
            UnityEngine.Material nativeMaterial = material.Material;
            Sprite highscoreBadge = TimesUpAtlas.HighscoreBadge;
            const string text = "PersonalBestGraphic";
            IInstance instance = parent;
            Point? point = new SPoint(15f, 130f);
            bool? ignoreZIndex = null;
            float num = 6f;
            IInstance iInstance = instance;
            Layer nullValue = null;
            // The badge sits at (15, 130).
            Graphic.Create(nativeMaterial, highscoreBadge, nullValue, text, point, ignoreZIndex, num, iInstance, 1f,
                GuiPivotPoints.TopLeft);
            string text2 = translations.NewRecord.Text;
            string minified = translations.NewRecord.Text;
            IFont cooperBlackBt = Fonts.CooperBlackBt;
            IInstance parent2 = parent;
            Texture2D backgroundTexture = (Texture2D) Textures.Text.HighScore.Retain().Texture;
            float? fontSize = (float)(SX)32f;
            IInstance instance2 = parent2;
            float? width = (float)(SX)230f;
            // The "new record" label sits at (150, 310) over the high-score background texture, at
            // z index 6.1.
            Label.Create(text2, minified, null, cooperBlackBt, fontSize, instance2, new SPoint(150f, 310f), null,
                6.1f + Label.AddZIndexDebugValue(0.1f), null, null, null, width, backgroundTexture, TextAnchor2.MiddleLeft,
                TextAlignment2.Center, TextOverflowX.Hidden, null, null, null, null);
        }

        private ClearPanel CreateQuitRestartPanel(IMaterialis material)
        {
            // The dual panel is parented to the overlay group rather than to the sliding panel, so
            // it moves only through its own animations.
            return ClearPanel.CreateLeftDualPanel(OnQuitRequested, OnRestartRequested, translations.Quit.Text, translations.Retry.Text, (float)(PX)660f, null, null, (float)(PY)50f, instance, 9f);
        }

        private ClearPanel CreateRestartPanel()
        {
            return ClearPanel.CreateLeft(OnRestartRequested, translations.Retry.Text, 254f, null, null, (float)(PY)50f, null, 4f);
        }

        private void CreateTitle(IInstance parent)
        {
            const string text = "Title";
            string text2 = translations.TimesUp.Text;
            Style titleSilver = Styles.TitleSilver;
            IInstance instance = parent;
            float? fontSize = (float)(SX)102f;
            IInstance instance2 = instance;
            float? effectSize = (float)(SX)4.08f;
            Point? point = new SPoint(17f, 5f);
            float? num = null;
            float? zIndex = 5f + Label.AddZIndexDebugValue(0.1f);
            float? num2 = null;
            Color? color = null;
            Color? color2 = null;
            float? num3 = null;
            float? num4 = 10.045455f;
            // The silver title text is anchored bottom-left at (17, 5) with z index 5.
            Label.Create(text, text2, titleSilver, null, fontSize, instance2, point, num, zIndex, num2, color, color2, num3, null, TextAnchor2.BottomLeft, TextAlignment2.Left, TextOverflowX.Hidden, num4, null, null, effectSize);
        }
        
        private void OnContinueRequested()
        {
            // Input is locked, the owner is told, and then the exit animation runs. That animation
            // ends in Dispose, so after this call the view is gone.
            DisableInput();
            requestContinue();
            AnimateOut();
        }
        
        private void OnQuitRequested()
        {
            DisableInput();
            // Unlike Continue, Quit does not animate or dispose here. The view stays on screen
            // with input disabled.
            requestQuit();
        }
        
        private void OnRestartRequested()
        {
            DisableInput();
            // Retry also leaves the view in place with input disabled.
            requestRestart();
        }
    }
}
