/*
 * Runs the profile screen: it builds a sliding panel with a flag slider, a bat-skin area, a bat
 * fan and a close button, adds an editable player card, and wires in an on-screen keyboard.
 * OnPrepare must run first, because it creates every field the other methods use; OnDisplay then
 * chains the card animation, the panel slide-in, the component adjustments and the bat fan
 * animation in sequence. User actions go to the presenter, which calls back through the IProfile
 * members to restore inputs, refresh the name or animate out. The view model supplies the starting
 * data and flag lookups, and the retained materials and tokens are released in OnDispose.
 */
using System;
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.Views.Pause;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Temp;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widget.BatFan;
using Dalvitro.Unity.TTT.UI.Widget.BatSkinHolder;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using iTweenEase = iTween.EaseType;
using LanrimexMathfCx = Lanrimex.Core.Extensions.NumberExtensions;

namespace Dalvitro.Unity.TTT.UI.Profile
{
    /// <summary>
    /// View half of the profile screen; the presenter is linked back to it in the constructor so it
    /// can drive the IProfile methods.
    /// </summary>
    public class ProfileView : View<ProfilePresenter>, IProfile, IProfilePresentable
    {
        /*
         * ===================================================================
         * Variables
         * ===================================================================
         */
        private readonly IScreenFactory       screenFactory;
        private readonly IProfileTranslations translation;
        private readonly ProfileVM            vm;

        private BatFan          batFan;
        private Label           batFanText;
        private BatSkin         batSkinHolder;
        private IBatSkinSelector batSkinSelector;
        private OverlayGroup    batSkinSelectorClickablePlane;
        /// <summary>
        /// Set only when the card animates in, so it stays null when vm.AnimateInCard is false;
        /// hence the null-conditional uses.
        /// </summary>
        private Fade.IModalToken fadeToken;
        private IMaterialis flagMaterial;
        private OverlayGroup  flagOverlay;
        /// <summary>
        /// Root overlay group, one layer above the view's ZOrder; the panel and the keyboard
        /// clickable plane are added to it.
        /// </summary>
        private IInstance     instance;
        private IKeyboard keyboard;
        private OverlayGroup keyboardClickablePlane;
        /// <summary>
        /// Created each time the change-name keyboard opens and faded out and disposed in
        /// EnableCustomInputs.
        /// </summary>
        private Fade.IModalToken keyboardToken;
        /// <summary>
        /// Both this and panelMaterial expose a _MaxX float that UpdatePanel drives while the panel
        /// slides in.
        /// </summary>
        private Material                opacityMaterial;
        private Panel                   panel;
        private Material                panelMaterial;
        private IPlayerCard             playerCard;
        private IMaterialis profileMaterial;
        private Slider                            slider;
        private Label                             sliderLabel;

        /*
         * ===================================================================
         * Constructors
         * ===================================================================
         */

        public ProfileView(IScreenFactory            screenFactory,
                           ProfileVM                 vm,
                           ProfilePresenter          presenter,
                           IProfileTranslations translation,
                           IPlayerCard playerCard)
        : base(presenter)
        {
            this.screenFactory = screenFactory;
            this.vm = vm;
            this.translation = translation;
            // The player card may be injected here; CreatePlayerCard builds one only when this is
            // null.
            this.playerCard  = playerCard;

            // Lets the presenter call back into this view through IProfile.
            presenter.View = this;

            // Back button closes the screen by default; DisplayChangeName and EnableCustomInputs
            // swap this action while the keyboard is open.
            RegisterBackButtonAction(presenter.RequestClose);
        }

        /*
         * ===================================================================
         * IProfile
         * ===================================================================
         */

        public void AnimateOut(Action oc = null)
        {
            // Input stays off for the whole 0.4 s slide and comes back in the completion callback,
            // so taps cannot land on a panel that is leaving.
            DisableInput();

            DeregisterBackButtonAction();

            // Moves only Y, which ends at 100 screen units above minus the screen height, so the
            // panel drops below the bottom edge.
            panel
                .MoveTo(null,
                        iTweenEase.easeInQuad,
                        null,
                        null,
                        0.4f,
                        null,
                        -YScreen.height + (SY)100,
                        null,
                        iTween.LoopType.none,
                        () =>
                        {
                            EnableInput();

                            // The callback is optional (defaults to null).
                            oc.InvokeIfNotNull();
                        });

            Sfx.Effects.OptionsOverlayClose().Play();

            // Null when the card was not animated in, because no modal fade was created.
            fadeToken?.FadeOutAndDispose();
        }

        public void EnableCustomInputs()
        {
            // Reverses DisplayChangeName: the back button closes the screen again, bat-skin and
            // card inputs return, and the keyboard, its plane and its modal fade are removed.
            ReplaceBackButtonAction(presenter.RequestClose);

            batSkinSelectorClickablePlane.EnableInput();

            playerCard.EnableCustomInputs();

            keyboard.Hide();
            keyboardClickablePlane.DisableInput();
            keyboardToken?.FadeOutAndDispose();
        }

        public void UpdatePlayerName(string name)
        {
            playerCard.UpdatePlayerName(name);
        }

        /*
         * ===================================================================
         * View
         * ===================================================================
         */

        protected override void OnDisplay(Action oc)
        {
            // Each step receives the next one as its continuation, so a step that never invokes it
            // stalls the rest of the chain, including oc.
            Start.With(AnimateInProfileCard)
                 .Then(AnimateInPanel)
                 .Then(AdjustComponents)
                 .Then(AnimateBatFan)
                 .Then(oc)
                 .Run();
        }

        protected override void OnDispose()
        {
            // Null when OnPrepare stopped before SetupKeyboard; otherwise the presenter handlers
            // are detached so the presenter receives no keyboard events after disposal.
            if (keyboard != null)
            {
                keyboard.ValueChanged -= presenter.RequestedUpdatePlayerName;
                keyboard.Completed -= presenter.RequestedSavePlayerName;
            }

            instance.DisposeIfNotNull();
            fadeToken.DisposeIfNotNull();
            keyboardToken.DisposeIfNotNull();
            keyboard.DisposeIfNotNull();
            playerCard.DisposeIfNotNull();
            // Balances the Retain calls made in OnPrepare.
            flagMaterial.ReleaseIfNotNull();
            profileMaterial.ReleaseIfNotNull();
        }

        protected override void OnPrepare()
        {
            // Starts without a texture; OnSliderChanged assigns the selected flag's texture.
            flagMaterial = new Materialis(Shaders.AlphaSelfIllum).Retain();
            profileMaterial = new Materialis(Shaders.AlphaSelfIllum, textures.Atlases.ProfileAtlas).Retain();

            instance = new OverlayGroup("Profile", null, null, null, null, ZOrder + 1);

            // Order matters: the panel must exist before the slider, flag, bat holder, bat fan and
            // clickable plane that are parented to it, and the card and materials must exist
            // before the slider's initial value is applied.
            CreatePlayerCard();
            CreatePanel();
            CreateFlagSlider();
            CreateFlagGraphic();
            CreateBatHolder();
            CreateBatFan();
            CreateClickablePlaneForBatSkinSelector();
            SubscribeToPlayerCardsEvents();
            // Runs last because its clickable plane is added to instance and its handlers target
            // the presenter.
            SetupKeyboard();
        }

        /*
         * ===================================================================
         * Methods
         * ===================================================================
         */

        private void AddCloseButton()
        {
            // The close button sits on the panel at (591, -22) and triggers the same RequestClose
            // as the back button.
            panel
                .AddGraphic(profileMaterial.Material,
                            ProfileAtlas.Close,
                            new SPoint(591, -22),
                            null,
                            default(Vector3),
                            2,
                            0,
                            "CloseButton")
                .MakeClickable(presenter.RequestClose);
        }

        private void AdjustComponents(Action oc)
        {
            // The slider stays hidden from CreateFlagSlider until the panel has finished sliding
            // in.
            slider.Show();

            // Re-parents the card under the panel and switches it to editor mode only after its
            // own entrance animation has finished.
            playerCard.Parent = panel;
            playerCard.SwitchToEditorMode();

            oc.Invoke();
        }

        private void AnimateBatFan(Action oc)
        {
            // Runs the fade-in and the slide in parallel; oc runs only after both have invoked
            // their continuations.
            Start.Join(c =>
                 {
                     batFan.AnimateIn(c, 0.08f);
                 },
                        c =>
                        {
                            // Slides the fan to y 83 over 0.1 s while it animates in over 0.08 s.
                            MoveBatFan(.10f,
                                       (PY)83,
                                       c);
                        })
                 .Then(oc)
                 .Run();
        }

        private void AnimateInPanel(Action oc)
        {
            // Tweens x from -295 to 291 linearly over 0.4 s, calling UpdatePanel each step; the
            // panel was created at x -1000, so it stays off-screen until the first update.
            panel.ValueTo((PX)(-295), (PX)291, UpdatePanel, oc, null, 0.4f, null, iTweenEase.linear);

            Sfx.Effects.OptionsOverlayOpen().Play();
        }

        private void AnimateInProfileCard(Action oc)
        {
            // When the view model skips the card animation, no modal fade is created and the chain
            // moves straight to the panel.
            if (!vm.AnimateInCard)
            {
                oc.Invoke();
                return;
            }

            // The modal fade sits at the view's ZOrder, below the card, which ends up at ZOrder +
            // 7.
            fadeToken = Fade.GoModalWithGraphic(0f, 0.4f, 0.8f, ZOrder);
            playerCard.ScaleTo(scale: new Vector3(0.9f, 0.9f, 1),
                               time: .25f,
                               easeType: iTweenEase.easeOutQuad);
            playerCard.RotateTo(easeType: iTweenEase.easeOutQuad,
                                time: .25f,
                                z: -5f);
            // Scale, rotation and move all run for 0.25 s together, but only the move's completion
            // continues the chain. The card travels from (-550, 330) to (200, 310).
            playerCard
                .MoveTo(null,
                        iTweenEase.easeOutQuad,
                        null,
                        null,
                        .25f,
                        (PX)200,
                        (PY)310,
                        null,
                        iTween.LoopType.none,
                        () =>
                        {
                            playerCard.Kuto.Idle();
                            // Restores the card's depth above the fade before handing control to
                            // the next step.
                            playerCard.LocalZ = ZOrder + 7;
                            oc.Invoke();
                        });

            Sfx.Effects.OptionsOverlayOpen().Play();
        }

        private void CreateBatFan()
        {
            // The fan is placed at (141, -30) on the panel and is driven by the view model's fan
            // data.
            batFan = new BatFan(vm.BatFanVm, "BatFan", null, new SPoint(141, -30), panel);

            batFanText = Label.Create(translation.Skins.Text,
                                              translation.Skins.Text,
                                              Styles.TitleBlue,
                                              null,
                                              (SX)77,
                                              panel,
                                              new SPoint(267, 223),
                                              null,
                                              5 + Label.AddZIndexDebugValue(.1f),
                                              width: (SX)250,
                                              padding: 7.58333349f,
                                              strokeSize: (SX)3.08000016f);

            // The fan and its title stay hidden until UpdatePanel enables them once the panel
            // passes x 2.
            batFan.Enabled = batFanText.Enabled = false;
        }

        private void CreateBatHolder()
        {
            // Holder data is built for the profile context, and the holder then shows the player's
            // current skin.
            var batSkinHolderVm = BatSkinHolderVM.CreateForProfile();
            batSkinHolder = new BatSkin(batSkinHolderVm,
                                        "BatSkinHolder",
                                        new SPoint(375,
                                                   -2),
                                        panel);
            batSkinHolder.UpdateBat(vm.SkinId);
        }

        private void CreateClickablePlaneForBatSkinSelector()
        {
            // A 470 by 236 hit area at (355, 160) that opens the skin selector through the
            // presenter.
            batSkinSelectorClickablePlane = panel.AddClickablePlane(presenter.OnBatSkinSelectorRequested,
                                                                    new SPoint(355, 160),
                                                                    new SSize(470, 236),
                                                                    zOrder : 2,
                                                                    name : "BatSkinSelector Button");
            // Disabled at creation; UpdatePanel enables it, and input on it is toggled separately
            // by the keyboard flow.
            batSkinSelectorClickablePlane.Disable();
        }

        private void CreateFlagGraphic()
        {
            // Holds the flag border and the flag itself. The flag is drawn with flagMaterial, so
            // changing that material's texture swaps the visible flag.
            flagOverlay = new OverlayGroup("Flag Overlay",
                                           null,
                                           null,
                                           panel);

            flagOverlay.AddGraphic(profileMaterial.Material,
                                   ProfileAtlas.FlagBorder,
                                   new SPoint(307, 305),
                                   null,
                                   default(Vector3),
                                   3,
                                   1,
                                   "Flag Border");

            flagOverlay.AddGraphic(flagMaterial.Material,
                                   null,
                                   new SPoint(311, 305),
                                   null,
                                   new Vector3(0, 0, 3),
                                   2,
                                   1,
                                   "Flag");

            // Hidden until the panel is on-screen, like the other panel content.
            flagOverlay.Enabled = false;
        }

        private void CreateFlagSlider()
        {
            // The range is 0 to MaxFlagsForSlider.
            slider = new Slider("Slider",
                                panel,
                                new SPoint(147, 417), profileMaterial,
                                3, (SX)455,
                                0, vm.MaxFlagsForSlider,
                                ProfileAtlas.SliderLeftCap,
                                rightCapSprite: ProfileAtlas.SliderRightCap,
                                middleSprite: ProfileAtlas.SliderMiddle,
                                bigDotSprite: ProfileAtlas.BigDot,
                                draggable: true);

            // The label starts with the name of the flag at the initial slider value.
            sliderLabel = Label.Create("Slider Label",
                                       vm.GetFlagName(vm.InitialSliderValue),
                                       null,
                                       Fonts.CooperBlackBt,
                                       (SX)32,
                                       panel,
                                       new SPoint(372, 380),
                                       null,
                                       3 + Label.AddZIndexDebugValue(.1f),
                                       color: Color.white,
                                       width: (SX)430,
                                       textAnchor: TextAnchor2.TopCenter,
                                       alignment: TextAlignment2.Center,
                                       tracking: (SX)3.2f);

            slider.Hide();
            // Hidden until UpdatePanel enables it; the slider itself is shown in AdjustComponents.
            sliderLabel.Enabled = false;

            // Subscribed before Value is set, so the initial value can reach OnSliderChanged.
            slider.Changed += OnSliderChanged;

            slider.Value = vm.InitialSliderValue;
        }

        private void CreateKeyboardClickablePlane()
        {
            // Covers the full screen width and half its height at z 9; a tap outside the keyboard
            // asks the presenter to close it.
            keyboardClickablePlane = instance.AddClickablePlane(presenter.RequestedCloseKeyboard,
                                                                new PPoint(480, 145),
                                                                new Size(YScreen.width, YScreen.height / 2),
                                                                zOrder : 9,
                                                                name : "Keyboard ClickableButton");

            // Only active while the keyboard is shown; DisplayChangeName enables it and
            // EnableCustomInputs disables it.
            keyboardClickablePlane.DisableInput();
        }

        private void CreatePanel()
        {
            // Both materials start with _MaxX at 0.6, and UpdatePanel rewrites it as the panel
            // moves.
            panelMaterial = new Material(shaders.Custom.HorizontalSplitPanelWithAlpha);
            opacityMaterial = new Material(shaders.Custom.HorizontalAlpha) { mainTexture = Assets.Textures.Atlases.Panels.BlackAtlas };

            // Created far off-screen at x -1000; AnimateInPanel brings it in.
            panel = instance.AddHorizontalRedBlackPanel(0.55f,
                                                        false,
                                                        18,
                                                        15,
                                                        new PPoint(-1000f, 78f),
                                                        material : panelMaterial,
                                                        opacityMaterial : opacityMaterial,
                                                        name : "Horizontal Red Black Panel");

            panelMaterial.SetFloat("_MaxX", 0.6f);
            opacityMaterial.SetFloat("_MaxX", 0.6f);

            AddCloseButton();
        }

        private void CreatePlayerCard()
        {
            // An injected card is used as-is, keeping whatever position, depth and input state it
            // already has.
            if (playerCard != null)
                return;


            playerCard = screenFactory.TempWidgets
                                      .CreatePlayerCard(vm.PlayerCardData,
                                                        name: "PlayerCard",
                                                        zOrder: 0f,
                                                        side: CardSide.None);

            playerCard.EnableCustomInputs();
            playerCard.LocalZ = ZOrder + 7;
            // Starts off-screen to the left; AnimateInProfileCard moves it to (200, 310) when that
            // animation is enabled.
            playerCard.X = -(SX)550;
            playerCard.Y = (PY)330;
        }

        public void DisplayBatSkinSelector(Action onClosed = null)
        {
            // Input is disabled while the selector is up and re-enabled through the
            // PrepareAndDisplay callback and again in OnBatSkinSelectorClosed.
            DisableInput();

            batSkinSelector = screenFactory.CreateBatSkinSelector(vm.Player,
                                                                  vm.SkinId,
                                                                  () =>
                                                                  {
                                                                      OnBatSkinSelectorClosed();

                                                                      onClosed?.Invoke();
                                                                  });

            // Depth 20 places the selector above all of this view's layers.
            batSkinSelector.ZOrder = 20;

            batSkinSelector.PrepareAndDisplay(EnableInput);
        }

        private void DisplayChangeName()
        {
            // Entering name-edit mode: the other inputs are disabled, a modal fade appears just
            // under the keyboard plane, and the back button now closes the keyboard.
            // EnableCustomInputs undoes all of these steps.
            batSkinSelectorClickablePlane.DisableInput();
            playerCard.DisableCustomInputs();

            keyboardToken = Fade.GoModalWithGraphic(0f, 0.4f, 0.8f, ZOrder + 9f);

            keyboardClickablePlane.EnableInput();

            keyboard.Show();
            ReplaceBackButtonAction(presenter.RequestedCloseKeyboard);
        }

        private void DisplayPrestigeExplained()
        {
            DisableInput();

            // EnableInput is passed both as the close callback and as the display callback; the
            // prestige overlay is built from the player's prestige.
            var prestigeExplained = screenFactory.CreatePrestigeExplained(vm.Player.Prestige,
                                                                          EnableInput);
            prestigeExplained.ZOrder = 20;

            prestigeExplained.PrepareAndDisplay(EnableInput);
        }

        private void DisplayReputationExplained()
        {
            DisableInput();

            // Same flow as the prestige overlay, but built from the player's reputation.
            var reputationExplained = screenFactory.CreateReputationExplained(vm.Player.Reputation,
                                                                              EnableInput);
            reputationExplained.ZOrder = 20;

            reputationExplained.PrepareAndDisplay(EnableInput);
        }

        private void MoveBatFan(float  time,
                                float  y,
                                Action oc,
                                float  delay = 0)
        {
            // Moves only Y, linearly, after the optional delay. The final callback plays the
            // slide-in sound effect.
            batFan
                .MoveTo(delay, iTweenEase.linear,
                        null,
                        null,
                        time,
                        null,
                        y,
                        null,
                        iTween.LoopType.none,
                        oc,
                        () => Sfx.Effects.ManSlideIn().Play());
        }

        private void OnBatSkinSelectorClosed()
        {
            // The selector is disposed first, then the card and the bat holder are refreshed from
            // vm.SkinId.
            batSkinSelector.Dispose();

            playerCard.ChangeBatSkin(vm.SkinId);
            batSkinHolder.UpdateBat(vm.SkinId);

            EnableInput();
        }

        private void OnSliderChanged(float value)
        {
            // The slider reports a float, which is rounded to a flag index; for example, 2.6
            // becomes index 3.
            var intValue = (int)value.Round();
            var flagCode = vm.GetFlagCode(intValue);

            // One flag change updates four things: the presenter, the card's flag, the label text
            // and the flag graphic's texture.
            presenter.FlagChanged(flagCode);

            playerCard.ChangeFlag(flagCode);

            sliderLabel.Text = vm.GetFlagName(intValue);

            flagMaterial.SetMainTexture(Assets.Textures.Atlases.Flag(flagCode));
        }

        private void SetupKeyboard()
        {
            // The keyboard is obtained from the service locator rather than built here, then
            // initialised with the current name, its mask and its length limits.
            keyboard = SL.Get<IKeyboard>();
            keyboard.ValueChanged += presenter.RequestedUpdatePlayerName;
            keyboard.Completed += presenter.RequestedSavePlayerName;
            keyboard.Initialise(vm.PlayerName,
                                vm.PlayerNameMask,
                                vm.PlayerNameMinLength,
                                vm.PlayerNameMaxLength,
                                false);

            // Created after the keyboard, and starts disabled.
            CreateKeyboardClickablePlane();
        }

        private void SubscribeToPlayerCardsEvents()
        {
            // Each subscription is tied to disposeToken, so it ends with the view.
            playerCard.SubscibeToNameChangedEvent(DisplayChangeName, disposeToken);
            playerCard.SubscibeToPrestigeRequestedEvent(DisplayPrestigeExplained, disposeToken);
            playerCard.SubscibeToReputationRequestedEvent(DisplayReputationExplained, disposeToken);
        }

        private void UpdatePanel(IInstance i, float v)
        {
            // The position is applied on every tween step.
            panel.LocalX = v;

            // Until the panel passes x 2, only its position changes; after that, every step also
            // updates _MaxX and enables the content.
            if (panel.LocalX <= (PX)2)
                return;

            // Normalises the panel position through the view model, then maps it into the span
            // between 0.2 and 0 to set the panel's _MaxX edge.
            var value = LanrimexMathfCx.Denorm(vm.Normalise(v), .2f, 0);

            opacityMaterial.SetFloat("_MaxX", value);
            panelMaterial.SetFloat("_MaxX", value);

            // These assignments repeat on each step past the threshold; repeating them has no
            // further effect once the content is enabled.
            flagOverlay.Enabled = true;
            sliderLabel.Enabled = true;
            batFan.Enabled = true;
            batFanText.Enabled = true;
            batSkinSelectorClickablePlane.Enabled = true;
        }
    }
}
