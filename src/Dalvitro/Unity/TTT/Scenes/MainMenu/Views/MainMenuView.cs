/*
 * Runs the 3D main menu scene. LoadResources loads the garage arena, the five menu option meshes,
 * the logo, the message, the ribbons and the back button. Timed Start/Wait chains then fly the
 * camera in, drop the options, slide the logo down and start the camera sway. Display,
 * DisplayForDirectAccess and DisplayWithPlayerCardAward bring the menu in; TransferToChildMenu,
 * DisplayProfile and AwardPlayerCard hide shared pieces; the Return methods bring them back. The
 * allowSwaying and canDisplayMessage flags let a later transition cancel delayed steps that an
 * earlier chain queued. Option clicks and ribbon clicks are forwarded to IMainMenuCallbacks.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views
{
    using System;
    using System.Collections;
    using Analytics;
    using Chains;
    using Controllers;
    using Data;
    using Extensions;
    using global::UnityEngine;
    using Interfaces;
    using Interfaces.Ui;
    using Match.Controllers;
    using Models;
    using Dalvitro.Unity.TTT.Models.Domain;
    using Dalvitro.Unity.TTT.Audio;
    using Dalvitro.Unity.TTT.Controllers;
    using Dalvitro.Unity.TTT.Translations;
    using Dalvitro.Unity.TTT.Widgets;
    using Dalvitro.Unity.Widgets;
    using Services;
    using Ui.Orthographic;
    using Widgets;
    using Lanrimex.Unity.Core;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.Extensions;
    using EaseType = global::iTween.EaseType;
    using MainMenuMiscAtlas = Atlases.MainMenuMiscAtlas;
    using ArenaData = Dalvitro.Unity.TTT.Models.ArenaData;

    public class MainMenuView : IDisposable
    {
        /// <summary>
        /// Resting camera position at the end of FlyCameraDownToTheTable, also handed to
        /// ReturnData.
        /// </summary>
        public static readonly Vector3 CameraPosition;

        public static readonly Vector3 WatchMePosition;

        /// <summary>
        /// Read once in the constructor and used to pick the localized option meshes and text
        /// texture; AnimateMenuOptions takes its layout from Text.CurrentLanguage instead.
        /// </summary>
        private readonly string languageCode;

        private readonly IMainMenuCallbacks callbacks;

        private readonly MainCamera camera;

        private readonly Dalvitro.Unity.Widgets.IInstance watchMe;

        /// <summary>
        /// StartCameraSwaying checks this flag, so StopCameraSwaying makes a sway step still queued
        /// in a running chain do nothing.
        /// </summary>
        private bool allowSwaying;

        private IAwardPlayerCard awardPlayerCard;

        private FoldedTable foldedTable;

        private Graphic logo;

        private MenuOption[] menuOptions;

        private IMainMessage message;

        /// <summary>
        /// The option kept in place by ClearMenuOptionsExceptSelected; ReturnFromChildMenu resets
        /// it to null so every option animates back.
        /// </summary>
        private MenuOption selectedOption;

        /// <summary>
        /// Cleared by HideMessage so that a pending DisplayMessageIn timer does not show the
        /// message after the menu has been left.
        /// </summary>
        private bool canDisplayMessage;

        /// <summary>
        /// Holds a NullRibbon when the darts ad is not allowed, so Hide, Display and Dispose need
        /// no null checks.
        /// </summary>
        private IRibbon dartOfFuryRibbon;

        private IRibbon boostRibbon;

        static MainMenuView()
        {
            WatchMePosition = new Vector3(2, 3.7f, -1);
            CameraPosition = new Vector3(-7, 3.5f, -4);
        }

        /// <summary>
        /// Shows the greeting in the ticker, filled with the current profile name.
        /// </summary>
        private static void UpdateTickerForMainOptions()
        {
            TickerUnity.Display(TempTranslationsProvider.Get("MainMenuView.LetsHitSomeBalls").Fill(Settings.Profile.Name));
        }

        /// <summary>
        /// Only captures references here; LoadResources must run before any Display or Return
        /// method, since those use the fields it sets.
        /// </summary>
        public MainMenuView(IMainMenuCallbacks callbacks)
        {
            this.callbacks = callbacks;
            languageCode = Settings.Profile.Language;
            camera = Instances.Common.Camera;
            watchMe = Instances.Common.WatchMe;
            canDisplayMessage = true;
            // Empty root instance passed to the options, back button and ribbons when they are
            // created.
            Instance = new EmptyInstance("MainMenu", null, null);
            ReturnData = new ReturnToMainMenuData(Vector3.zero, CameraPosition, WatchMePosition);
        }

        public MenuOption ArcadeOption { get; private set; }

        public IBackButton BackButton { get; private set; }

        public MenuOption CareerModeOption { get; private set; }

        public Dalvitro.Unity.Widgets.IInstance Instance { get; private set; }

        public MenuOption MultiplayerOption { get; private set; }

        public MenuOption OptionsOption { get; private set; }

        public IPlayer Player { get; private set; }

        public MenuOption QuickGameOption { get; private set; }

        public ReturnToMainMenuData ReturnData { get; private set; }

        /// <summary>
        /// Clears the back button's listener and disables input and the button, waits `delay`, then
        /// shows the card and calls onDisplayed before input comes back; closing the card goes to
        /// callbacks.OnReturnFromAwardingPlayerCard.
        /// </summary>
        public void AwardPlayerCard(float delay, Action onDisplayed)
        {
            BackButton.ClearClickListener();
            Context.Input.Disable();

            awardPlayerCard = SL.Get<IScreenFactory>()
                .CreateAwardPlayerCard(new Player1(), callbacks.OnReturnFromAwardingPlayerCard);

            BackButton.Disable();

            Start.Wait(delay)
                .Then(awardPlayerCard.PrepareAndDisplay)
                .Then(onDisplayed)
                .Then(Context.Input.Enable)
                .Run();
        }

        public void Display(Action onComplete)
        {
            allowSwaying = true;

            Vignette.Show();
            Screen2.FadeIn();

            // ShowPrivacyPolicyDialog takes a continuation, so the chain only goes on once it is
            // called: at once if the policy was already agreed, otherwise when the dialog calls
            // it.
            Start.With(ShowPrivacyPolicyDialog)
                .Then(FlyCameraDownToTheTable)
                .Wait(0.8f)
                .Then(TickerUnity.Clear)
                .Wait(0.3f)
                .Then(() =>
                {
                    DisplayLogo();
                    Kuto.DisplayForInitialEntry();
                })
                .Wait(0.1f)
                .Then(() => DisplayMessageIn(3.6f))
                .Call(() => AnimateMenuOptions())
                .Wait(1.9f)
                .Then(UpdateTickerForMainOptions)
                .Wait(0.8f)
                .Then(StartCameraSwaying)
                .Then(onComplete)
                .Run();
        }

        /// <summary>
        /// Use this when loading the main menu with a launch screen instead of the game title screen so that the
        /// main menu is already displayed.
        /// </summary>
        public void DisplayForDirectAccess(Action onComplete)
        {
            // Snaps the camera and WatchMe to their resting positions instead of flying, skips the
            // privacy dialog and finishes by authenticating with the game service, which receives
            // onComplete.
            allowSwaying = true;

            Instances.Common.WatchMe.Position = WatchMePosition;
            Instances.Common.Camera.Position = CameraPosition;

            Vignette.Show();
            Screen2.FadeIn();

            Kuto.DisplayForDirectAccess();
            DisplayMessageIn(3);

            Start.Wait(0.1f)
                .Call(() => AnimateMenuOptions())
                .Then(UpdateTickerForMainOptions)
                .Wait(0.4f)
                .Then(DisplayLogo)
                .Wait(2.7f)
                .Then(StartCameraSwaying)
                .Wait(0.8f)
                .Then(() => GameService.Instance.Authenticate(onComplete))
                .Run();
        }

        public MainMenuKutoView Kuto { get; private set; }

        /// <summary>
        /// Yes/no dialog; onYes runs on confirmation, and the numeric layout arguments are passed
        /// through unchanged.
        /// </summary>
        public void DisplayExitAppDialog(Action onYes)
        {
            MessageBox.CreateYesNo(
                "ExitApp",
                TempTranslationsProvider.Get("MainMenuView.AreYouAQuitter"),
                TempTranslationsProvider.Get("MainMenuView.AreYouSureYouWantToLeaveTTT"),
                11,
                onYes,
                null,
                480,
                null,
                true,
                true,
                15,
                MessageBoxIcons.Question);
        }

        /// <summary>
        /// Hides everything the main menu shows (ticker entry, ribbons, message and logo) before
        /// opening the profile screen; input is enabled only after that screen has been prepared
        /// and displayed.
        /// </summary>
        public void DisplayProfile()
        {
            TickerUnity.Pop();
            dartOfFuryRibbon.Hide();
            boostRibbon.Hide();

            HideMessage();

            HideLogo();

            Start.With(() => SL.Get<IScreenFactory>().CreateProfile(Player, callbacks.OnReturnFromProfile).PrepareAndDisplay())
                .Then(Context.Input.Enable)
                .Run();

            BackButton.Enable();
        }

        private void HideMessage()
        {
            message.Hide();
            // Cancels any DisplayMessageIn timer still pending, which checks this flag when it
            // fires.
            canDisplayMessage = false;
        }

        /// <summary>
        /// Flies the camera in but does not animate the options or the logo; those come with
        /// ReturnFromAwardingPlayerCard.
        /// </summary>
        public void DisplayWithPlayerCardAward(float delay, Action onDisplayed)
        {
            FlyCameraDownToTheTable();

            Vignette.Show();
            Screen2.FadeIn();

            AwardPlayerCard(delay, onDisplayed);
        }

        public void Dispose()
        {
            message.DisposeIfNotNull();
            BackButton.DisposeIfNotNull();
            CareerModeOption.DisposeIfNotNull();
            MultiplayerOption.DisposeIfNotNull();
            QuickGameOption.DisposeIfNotNull();
            OptionsOption.DisposeIfNotNull();
            ArcadeOption.DisposeIfNotNull();
            Kuto.DisposeIfNotNull();
            foldedTable.DisposeIfNotNull();
            Instance.DisposeIfNotNull();
            dartOfFuryRibbon.DisposeIfNotNull();
            boostRibbon.DisposeIfNotNull();
            // Unlike the members above, Vignette is disposed without a null guard.
            Vignette.Dispose();
        }

        /// <summary>
        /// Order matters: CreateMenuOptions, the back button and the ribbons use Instance and
        /// languageCode from the constructor, and Kuto needs the Player created just before it.
        /// </summary>
        public void LoadResources()
        {
            Vignette.LoadResources();
            TickerUnity.LoadResources();

            Match.Controllers.Environment.LoadArena(ArenaData.Garage)
                .RotateY(180, 0);

            CreateMenuOptions();

            foldedTable = new FoldedTable(ArenaData.Garage.TableIndex);

            BackButton = SL.Get<IScreenFactory>().TempWidgets.CreateBackButton(Instance);

            // The logo starts at y = YScreen.height; DisplayLogo slides it down from there and
            // HideLogo moves it back.
            logo = Graphic.Create(
                Graphic.StandardMaterial(Assets.Textures.Atlases.Misc, Assets.Shaders.AlphaSelfIllumAlphaCombine),
                MainMenuMiscAtlas.Logo,
                UnityLayers.OrthoGui,
                "Logo",
                new Point(YScreen.Usable.Right - (float)(SX)30, YScreen.height),
                null,
                11);

            logo.ForceOffScreenLoad(UnityInstances.Common.GuiCamera);

            message = SL.Get<IMainMessageProvider>().Get();

            Player = new Player1();

            Kuto = new MainMenuKutoView(Player, callbacks.OnProfileRequested);

            var ribbonFactory = SL.Get<IRibbonFactory>();

            // The ribbon type is chosen once here, and DisplayMessageIn checks
            // CanDisplayDartsOfFuryAd again before showing it.
            dartOfFuryRibbon = callbacks.CanDisplayDartsOfFuryAd
                ? ribbonFactory.CreateForDof(Instance, callbacks.OnDartsOfFuryClicked, Resolution.SwitchAR(496, 606))
                : new NullRibbon();

            boostRibbon = ribbonFactory.CreateForBoost(Instance, callbacks.OnBoostClicked, Resolution.SwitchAR(392, 502));
        }

        /// <summary>
        /// Sets the starting pose before the fly-in, well away from CameraPosition and
        /// WatchMePosition, with the world-rotation group turned 180° about Y.
        /// </summary>
        public void PositionCameras()
        {
            camera.Position = new Vector3(-5.394f, 7.388f, -14.189f);
            camera.Rotation = new Vector3(12.729f, 31.377f, 0).ToQuaternion();
            Instances.Common.CameraWorldRotate.Rotation = new Vector3(0, 180, 0).ToQuaternion();
            watchMe.Position = new Vector3(-5.144f, 2.816f, -3.091f);
        }

        /// <summary>
        /// Sets up an option as if it had been picked, with the back button on and the option's
        /// input off, so a child menu can be entered directly.
        /// </summary>
        public void PrepareForDirectAccessTo(MenuOption menuOption)
        {
            BackButton.Enable();
            menuOption.DisableInput();
            menuOption.Select();
            Kuto.PrepareForDirectAccess();
        }

        /// <summary>
        /// Input is enabled again when the boost screen invokes its callback.
        /// </summary>
        public void LaunchBoost()
        {
            SL.Get<IScreenFactory>()
                .CreateGetBoostForMainMenu(_ => Context.Input.Enable())
                .PrepareAndDisplay();
        }

        public void LaunchDartsOfFuryAd(CrossPromoSource source)
        {
            SL.Get<IScreenFactory>()
                .CreateDartsOfFury(source, Context.Input.Enable)
                .PrepareAndDisplay();
        }

        /// <summary>
        /// Unlike Display, the privacy dialog comes last here, after the logo, ticker and sway have
        /// started; the message follows 1 s after this call.
        /// </summary>
        public void ReturnFromAwardingPlayerCard()
        {
            BackButton.ClearClickListener();

            DisplayMessageIn(1);

            allowSwaying = true;

            Start.With(DisplayLogo)
                .Wait(0.5f)
                .Then(UpdateTickerForMainOptions)
                .Then(StartCameraSwaying)
                .Then(ShowPrivacyPolicyDialog)
                .Run();

            Kuto.DisplayForReturnFromAwardingPlayerCard();
        }

        /// <summary>
        /// Same timeline as the end of Display, with no camera flight: after `delay`, message in
        /// 3.4 s, options, logo 1.3 s later, ticker 0.2 s after that, and sway after a further 2.2
        /// s.
        /// </summary>
        public void ReturnFromChildMenu(float delay)
        {
            allowSwaying = true;

            selectedOption = null;
            BackButton.Disable();

            Start.Wait(delay)
                .Then(ShowPrivacyPolicyDialog)
                .Then(() => DisplayMessageIn(3.4f))
                .Call(() => AnimateMenuOptions())
                .Wait(1.3f)
                .Then(DisplayLogo)
                .Wait(0.2f)
                .Then(UpdateTickerForMainOptions)
                .Wait(2.2f)
                .Then(StartCameraSwaying)
                .Run();
        }

        /// <summary>
        /// Sets the flag and checks it again when the timer fires. Example: DisplayMessageIn(3.6f)
        /// followed 2 s later by TransferToChildMenu shows nothing at 3.6 s. A later
        /// DisplayMessageIn sets the flag back to true, so an older pending timer can also fire.
        /// </summary>
        private void DisplayMessageIn(float delay)
        {
            canDisplayMessage = true;
            Wait.For(delay)
                .Then(() =>
                {
                    if (canDisplayMessage)
                    {
                        message.Display();
                        if (callbacks.CanDisplayDartsOfFuryAd)
                        {
                            dartOfFuryRibbon.Display();
                        }

                        boostRibbon.Display();
                    }
                });
        }

        public void ReturnFromProfile()
        {
            BackButton.ClearClickListener();

            DisplayMessageIn(1);

            Start.With(DisplayLogo)
                .Wait(0.5f)
                .Then(UpdateTickerForMainOptions)
                .Then(Context.Input.Enable)
                .Run();
        }

        /// <summary>
        /// Disables the option's input so a second click cannot trigger it again while the
        /// transition runs.
        /// </summary>
        public void SelectOption(MenuOption option)
        {
            selectedOption = option;
            selectedOption.DisableInput();
        }

        public void StopCameraSwaying()
        {
            allowSwaying = false;
            Instances.Common.CameraFollowGrp.StopSwaying();
        }

        /// <summary>
        /// The selected option stays visible while the others fly up to y = 18.
        /// </summary>
        public void TransferToChildMenu()
        {
            BackButton.Enable();
            HideMessage();
            ClearMenuOptionsExceptSelected();
            HideLogo();
            dartOfFuryRibbon.Hide();
            boostRibbon.Hide();
        }

        /// <summary>
        /// Walks the array from its last index to its first, so Options (index 4) moves after 0.2 s
        /// and Career (index 0) after 1.0 s. j grows with each step, giving rotate times from 0.44
        /// for Options to 0.6 for Career. The drop sounds run in parallel in their own coroutine.
        /// </summary>
        private IEnumerator AnimateMenuOptions()
        {
            menuOptions.ForEach(mo => mo.Reset());
            PlayMenuOptionSounds().Asynchronously();

            var posY = GetMenuOptionsPosY(Text.CurrentLanguage);
            for (var i = menuOptions.Length - 1; i >= 0; i--)
            {
                yield return new WaitForSeconds(0.2f);
                var j = menuOptions.Length - i;
                // posY is indexed like menuOptions, so Career lands at posY[0], the top value, and
                // Options at posY[4] = 2.9.
                var posYOfCurrentOption = posY[i];
                menuOptions[i].MoveTo(time: 1, y: posYOfCurrentOption, name: "AnimateMenuOptions")
                    .RotateFrom(0.4f + j * 0.04f, null, 1, "AnimateMenuOptions", null, 550);
            }
        }

        /// <summary>
        /// Each array must keep five entries in menuOptions order; a language not listed uses the
        /// default heights. Only a few entries differ, for example the Chinese layout shifts the
        /// top option to 6.1.
        /// </summary>
        private float[] GetMenuOptionsPosY(string lang)
        {
            switch (lang)
            {
                case "zhcn":
                case "zhtw":
                    return new[] { 6.1f, 5.27f, 4.5f, 3.69f, 2.9f };
                case "ko":
                case "ja":
                    return new[] { 5.962f, 5.17f, 4.4f, 3.63f, 2.9f };
                case "de":
                case "fr":
                case "it":
                    return new[] { 5.962f, 5.242f, 4.4f, 3.72f, 2.9f };
                case "ptbr":
                    return new[] { 5.962f, 5.204f, 4.4f, 3.72f, 2.9f };
                case "ru":
                    return new[] { 5.962f, 5.17f, 4.4f, 3.637f, 2.9f };
                case "en":
                case "es":
                case "tr":
                default:
                    return new[] { 5.962f, 5.17f, 4.4f, 3.72f, 2.9f };
            }
        }

        private void ClearMenuOptionsExceptSelected()
        {
            foreach (var mo in menuOptions)
            {
                if (mo != selectedOption)
                {
                    // y = 18 is above every starting height set in CreateMenuOptions, so the other
                    // options leave upward.
                    mo.MoveTo(time: 3, y: 18);
                }
            }
        }

        private void CreateMenuOptions()
        {
            // All options share this X/Z and rotation; only Y differs. The starting heights (13.3
            // to 17.2) sit far above the landing heights (2.9 to 6.1), which gives the drop-in.
            var basePosition = new Vector3(1.696f, 0, -2.761f);
            var rotation = new Vector3(0, 6, 0).ToQuaternion();
            var serifRotation = new Vector3(0, 54.34f, 0).ToQuaternion();
            var optionMaterial = MenuOption.CreateMaterial(Assets.Textures.MainMenu3DText(languageCode));

            CareerModeOption = new MenuOption(
                "CareerMode",
                Instance,
                Assets.Meshes.MainMenu.Career(languageCode),
                basePosition.SetY(16.24319f),
                rotation,
                optionMaterial,
                serifRotation);

            QuickGameOption = new MenuOption(
                "QuickGame",
                Instance,
                Assets.Meshes.MainMenu.QuickGame(languageCode),
                basePosition.SetY(17.17095f),
                rotation,
                optionMaterial,
                serifRotation);

            MultiplayerOption = new MenuOption(
                "Multiplayer",
                Instance,
                Assets.Meshes.MainMenu.Multiplayer(languageCode),
                basePosition.SetY(15.24319f),
                rotation,
                optionMaterial,
                serifRotation);

            ArcadeOption = new MenuOption(
                "Arcade",
                Instance,
                Assets.Meshes.MainMenu.Arcade(languageCode),
                basePosition.SetY(14.38152f),
                rotation,
                optionMaterial,
                serifRotation);

            OptionsOption = new MenuOption(
                "Options",
                Instance,
                Assets.Meshes.MainMenu.Options(languageCode),
                basePosition.SetY(13.32282f),
                rotation,
                optionMaterial,
                serifRotation);

            CareerModeOption.Clicked += option => callbacks.OnCareerClicked();
            QuickGameOption.Clicked += option => callbacks.OnQuickGameClicked();
            MultiplayerOption.Clicked += option => callbacks.OnMultiplayerClicked();
            ArcadeOption.Clicked += option => callbacks.OnArcadeClicked();
            OptionsOption.Clicked += option => callbacks.OnOptionsClicked();

            CareerModeOption.ForceOffScreenLoad(Instances.Common.Camera);
            QuickGameOption.ForceOffScreenLoad(Instances.Common.Camera);
            MultiplayerOption.ForceOffScreenLoad(Instances.Common.Camera);
            OptionsOption.ForceOffScreenLoad(Instances.Common.Camera);
            ArcadeOption.ForceOffScreenLoad(Instances.Common.Camera);

            // This order sets the index of each option in AnimateMenuOptions and
            // GetMenuOptionsPosY; reordering it changes both which option lands where and which
            // one moves first.
            menuOptions = new[]
                              {
                                  CareerModeOption,
                                  QuickGameOption,
                                  MultiplayerOption,
                                  ArcadeOption,
                                  OptionsOption
                              };
        }

        private void DisplayLogo()
        {
            Sfx.Effects
                .LogoSlideUp()
                .Play();

            // Slides the logo 106 screen units down from the top edge in 0.8 s; HideLogo moves it
            // back in the same time.
            logo.MoveTo(y: YScreen.height - (float)(SY)106, time: 0.8f);
        }

        private void FlyCameraDownToTheTable()
        {
            // A 5 s eased path through (-8, 2.5, 0) to CameraPosition, while WatchMe reaches
            // WatchMePosition in 2 s.
            camera.MoveTo(
                null,
                EaseType.easeInOutQuad,
                time: 5,
                path: new[] { new Vector3(-8, 2.5f, 0), CameraPosition });

            watchMe.MoveTo(null, EaseType.easeInOutQuad, time: 2, position: WatchMePosition);
        }

        private void HideLogo()
        {
            logo.MoveTo(y: YScreen.height, time: 0.8f);
        }

        /// <summary>
        /// Five drop sounds at about 1.1, 1.28, 1.46, 1.64 and 1.94 s after the option animation
        /// starts, one for each menu option.
        /// </summary>
        private IEnumerator PlayMenuOptionSounds()
        {
            yield return new WaitForSeconds(1.1f);
            Sfx.Effects.ItemsDropIn().Play();
            yield return new WaitForSeconds(0.18f);
            Sfx.Effects.ItemsDropIn().Play();
            yield return new WaitForSeconds(0.18f);
            Sfx.Effects.ItemsDropIn().Play();
            yield return new WaitForSeconds(0.18f);
            Sfx.Effects.ItemsDropIn().Play();
            yield return new WaitForSeconds(0.3f);
            Sfx.Effects.ItemsDropIn().Play();
        }

        private void StartCameraSwaying()
        {
            if (!allowSwaying)
            {
                return;
            }

            Instances.Common.CameraFollowGrp.StartSwaying(x: -0.16f);
        }

        /// <summary>
        /// The modal fade uses z-order 20 and the dialog 21, so the dialog draws above the fade. On
        /// close the fade and the dialog are disposed, and 0.8 s later input comes back and the
        /// player gets the same skin id passed to the dialog.
        /// </summary>
        public void DisplayBatSkinAwardDialog()
        {
            var token = Fade.GoModalWithGraphic(zOrder: 20);
            var screen = SL.Get<IScreenFactory>()
                .CreateSkinPointOfSaleSuccessDialog(21, Player.BestBatId, 37, Player.Name);

            screen.Show(() =>
            {
                dartOfFuryRibbon.Hide();
                boostRibbon.Hide();
                token.FadeOutAndDispose();
                screen.CloseAndDispose();

                Wait.For(0.8f)
                    .Then(() => {
                        Context.Input.Enable();
                        Player.SkinId = 37;
                    });
            });
        }

        /// <summary>
        /// Calls onContinue at once when the policy was already agreed; otherwise the policy screen
        /// receives onContinue and the caller's chain waits for it.
        /// </summary>
        private static void ShowPrivacyPolicyDialog(Action onContinue)
        {
            if (Settings.History.AgreedToPrivacyPolicy)
            {
                onContinue();
                return;
            }

            SL.Get<IScreenFactory>()
                .CreatePrivacyPolicy(onContinue)
                .PrepareAndDisplay();
        }
    }
}
