/*
 * Builds and drives the mini-game select screen. It is a panel with a header, description and
 * title labels, a preview picture and four tappable circles in a two-by-two grid, plus a back
 * button and a separate play button. Taps go to the presenter, which calls back into MakeDecision,
 * MakeSelection, MakePurchase or MakeDenied. Those swap the preview texture and, through
 * ShowReady, enable play and switch the texts. The panel slides in on show and off past the screen
 * width on close, and the pooled materials made while building are released on dispose.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace MiniGames.UI
{
    public sealed class MiniGameSelectView : ViewBase<MiniGameSelectPresenter>, IPendingInputView, IHideableView, IMiniGameSelectHostView, IPausableView, IClosableView, IDisposable
    {
        private readonly string _username;
        private readonly SoundInstance _readySound;
        private readonly MiniGameSelectTexts _texts;
        private TextElement _titleText;
        private MaterialHandle _buttonMaterial;
        /// <summary>
        /// Preview currently shown; each Make method returns early when asked for the state already
        /// shown, so repeated taps do not replay sounds or reset texts.
        /// </summary>
        private MiniGameSelectPresenterState _selectedState;
        /// <summary>
        /// Outline of the Nothing circle, the only circle outline kept; it is highlighted while
        /// Nothing is chosen and dimmed once a game is chosen.
        /// </summary>
        private SpriteElement _nothingOutline;
        private UiElement _canvas;
        private UiPanel _panel;
        private MaterialHandle _pictureMaterial;
        private TextElement _descriptionText;
        private UiButton _backButton;
        private MaterialHandle _iconMaterial;
        private PlayButton _playButton;

        public MiniGameSelectView(MiniGameSelectPresenter presenter, string username, MiniGameSelectTexts texts) : base(presenter)
        {
            _username = username;
            _texts = texts;
            // The handlers wired to the circles and buttons are presenter methods that reach this
            // view through View, so the link is made before Build.
            presenter.View = this;
            _readySound = SoundBank.Instance.CreateReadySound();
            Build();
        }

        public InputRequest PendingInput
        {
            get { return Presenter.PendingInput; }
        }

        public void CloseView(Action onComplete)
        {
            SoundBank.Instance.CloseSound().Play(0f);
            // Slides the panel to the screen width plus a scaled 200 over 0.4 s; onComplete is
            // handed to the tween, so the caller's continuation waits for the slide to end.
            UiTweens.MoveTo(_panel, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null,
                ScreenSize.Width + ScaledSize.Convert(ScaledSize.Convert(200f)), null, iTween.LoopType.none, onComplete, null);
            _backButton.Hide(0f, 0.4f);
            _playButton.Hide(null);
            Notifications.Hide();
        }

        public void MakeDecision()
        {
            // Skips a redundant reset when Nothing is already selected.
            if (_selectedState == MiniGameSelectPresenterState.Nothing)
            {
                return;
            }

            // Unlike ShowReady, this path disables play, since no game is chosen.
            _playButton.Disable();
            _nothingOutline.Sprite = MiniGameSprites.HighlightOutline;
            _pictureMaterial.SetTexture(Textures.MiniGamePreviews.Nothing);
            _descriptionText.Text = _texts.ChooseDescription.Text;
            _titleText.Text = _texts.ChooseTitle.Text;
            SoundBank.Instance.ClearSound().Play(0f);
            _selectedState = MiniGameSelectPresenterState.Nothing;
        }

        public void MakeSelection()
        {
            if (_selectedState == MiniGameSelectPresenterState.BottleBuy)
            {
                return;
            }

            _pictureMaterial.SetTexture(Textures.MiniGamePreviews.BottleBuy);
            _selectedState = MiniGameSelectPresenterState.BottleBuy;
            ShowReady();
        }

        public void MakePurchase()
        {
            if (_selectedState == MiniGameSelectPresenterState.PillBox)
            {
                return;
            }

            _pictureMaterial.SetTexture(Textures.MiniGamePreviews.PillBox);
            _selectedState = MiniGameSelectPresenterState.PillBox;
            ShowReady();
        }

        public void MakeDenied()
        {
            if (_selectedState == MiniGameSelectPresenterState.BottleFlip)
            {
                return;
            }

            _pictureMaterial.SetTexture(Textures.MiniGamePreviews.BottleFlip);
            _selectedState = MiniGameSelectPresenterState.BottleFlip;
            ShowReady();
        }

        public void HideTitle()
        {
            _playButton.Hide(null);
            _backButton.Hide(0f, 0.4f);
        }

        protected override void OnShow(Action onComplete)
        {
            // Targets half the screen width minus a scaled 240, placing the panel left of centre;
            // onComplete fires when the 0.4 s tween ends.
            UiTweens.MoveTo(_panel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null,
                ScreenSize.Width / 2f - ScaledWidth.Convert(ScaledWidth.Convert(240f)), null, iTween.LoopType.none, onComplete, null);
            _backButton.Show(0.4f, 0.4f, null);
            _playButton.Show(null);
            SoundBank.Instance.OpenSound().Play(0f);
            string message = _texts.InviteMessage.Text;
            // The invite message is formatted with the username from the constructor as its only
            // argument.
            Notifications.Show(TextUtility.Format(message, new object[] { _username }), null);
        }

        /// <summary>
        /// Releases what this view holds: the ready sound, the canvas, the separately created play
        /// button and the three pooled materials from OnBuild.
        /// </summary>
        protected override void OnDispose()
        {
            ((IDisposable)_readySound).Dispose();
            Disposables.SafeDispose((IDisposable)_canvas);
            Disposables.SafeDispose((IDisposable)_playButton);
            Pool.Release<MaterialHandle>(_pictureMaterial);
            Pool.Release<MaterialHandle>(_buttonMaterial);
            Pool.Release<MaterialHandle>(_iconMaterial);
        }

        protected override void OnBuild()
        {
            // Root container one depth unit above the view; the panel and back button are parented
            // to it.
            _canvas = new UiContainer("MiniGameSelectHostView", null, null, null, null, Depth + 1f);

            // The panel starts offset by minus the screen width, off screen, until OnShow tweens
            // it in.
            _panel = UiFactory.CreatePanel(_canvas, ScaledWidth.Convert(ScaledWidth.Convert(380f)), false, 24, 15, 0f,
                new UiPosition(ScaledOffset.Convert(ScaledOffset.Convert(50f)), -ScreenSize.Width), "Vertical Red Black Panel");

            UiFactory.CreateTitle(_panel, _texts.Header.Text, 2f, UiPoint.ToPosition(new UiPoint(140f, -4f)), null, null, "FancyTitle");

            _descriptionText = UiFactory.CreateLabel(_panel, _texts.ChooseDescription.Text, UiPoint.ToPosition(new UiPoint(380f, 30f)),
                Theme.Text.CreateStyle(0.2f, new Color(0.2f, 0.2f, 0.2f)), 2, TextAnchor.UpperLeft, TextAlignment.Left, 9f,
                null, 1f, null, null, default(CCText.BoundingMode), "Text");

            _titleText = UiFactory.CreateStyledLabel(_panel, _texts.ChooseTitle.Text, UiPoint.ToPosition(new UiPoint(380f, 90f)),
                Theme.Text.MediumTitle, 2, TextAnchor.UpperLeft, TextAlignment.Left, 15f,
                null, 1f, null, null, default(CCText.BoundingMode), "Text");

            _buttonMaterial = new MaterialBuilder(Shaders.Default, Textures.Common.Atlas, null).Build();
            // The preview material starts on the Nothing texture; the Make methods only swap its
            // texture, so the picture keeps showing whichever preview was set last.
            _pictureMaterial = new MaterialBuilder(Shaders.Default, Textures.MiniGamePreviews.Nothing, null).Build();
            _iconMaterial = new MaterialBuilder(Theme.Shaders.Overlay, Textures.Common.Atlas, null).Build();

            UiFactory.CreatePicture(_panel, _pictureMaterial.Material, UiPoint.ToPosition(new UiPoint(356f, 182f)), null, null, 2f, "Picture", default(UiPivot));

            // Circles sit at x 20 and 190, y 70 and 240; only the Nothing circle starts
            // highlighted, and its outline is kept for later changes.
            _nothingOutline = CreateSelectableCircle(20f, 70f, MiniGameSprites.NothingIcon, MiniGameSelectPresenterState.Nothing, Presenter.HandleClearHomeInput);
            AddCircle(190f, 70f, MiniGameSprites.BottleFlipIcon, MiniGameSelectPresenterState.BottleFlip, Presenter.HandleBottleFlipInput);
            AddCircle(20f, 240f, MiniGameSprites.PillBoxIcon, MiniGameSelectPresenterState.PillBox, Presenter.HandlePillBoxInput);
            AddCircle(190f, 240f, MiniGameSprites.BottleBuyIcon, MiniGameSelectPresenterState.BottleBuy, Presenter.HandleBottleBuyInput);

            // The back button and the close icon placed on it both call HandleCloseInput.
            _backButton = UiFactory.CreateButton(_canvas, "vs", Presenter.HandleCloseInput, 180f, ScaledSize.Convert(ScaledSize.Convert(50f)), 20f,
                UiPoint.ToPosition(new UiPoint(58f, 50f)), null, "Left Clear Panel");

            UiTweens.OnTap(UiFactory.CreatePicture(_backButton, MiniGameSprites.CloseIcon, _iconMaterial.Material, UiPoint.ToPosition(new UiPoint(110f, 20f)),
                null, "Picture", 2f, null, 1f), Presenter.HandleCloseInput);

            // Built outside the canvas at Depth + 3, so it is disposed on its own in OnDispose.
            _playButton = PlayButtonFactory.Create("play", 180f, ScaledSize.Convert(ScaledSize.Convert(50f)), OnPlayPressed, null, Depth + 3f);
        }

        /// <summary>
        /// Resolves with whatever state the presenter last stored; ShowReady enables this button
        /// and MakeDecision disables it.
        /// </summary>
        private void OnPlayPressed()
        {
            SoundBank.Instance.StartSound().Play(0f);
            Presenter.HandleResolveInput();
        }

        /// <summary>
        /// Puts a container named after the state at (x, y) inside the panel, holding a tappable
        /// icon sticker and an outline sprite above it at depth 3; the outline is returned so
        /// callers can restyle it.
        /// </summary>
        private SpriteElement CreateCircle(float x, float y, SpriteInfo icon, MiniGameSelectPresenterState state, Action onTap, SpriteInfo outline)
        {
            var circle = new UiContainer(TextUtility.Format("{0} GameCircle", new object[] { state }), null,
                UiPoint.ToPosition(new UiPoint(x, y)), _panel, null, 5f);

            UiTweens.OnTap(SpriteElement.Create(_buttonMaterial.Material, icon, null, "Sticker", UiPoint.ToPosition(new UiPoint(14f, 12f)),
                null, 1f, circle, 1f, default(UiPivot), 1f), onTap);

            return SpriteElement.Create(_buttonMaterial.Material, outline, null, "Outline", null, null, 3f, circle, 1f, default(UiPivot), 1f);
        }

        private SpriteElement CreateSelectableCircle(float x, float y, SpriteInfo icon, MiniGameSelectPresenterState state, Action onTap)
        {
            return CreateCircle(x, y, icon, state, onTap, MiniGameSprites.HighlightOutline);
        }

        /// <summary>
        /// Keeps no reference to the outline, so these circles stay on the plain outline.
        /// </summary>
        private void AddCircle(float x, float y, SpriteInfo icon, MiniGameSelectPresenterState state, Action onTap)
        {
            CreateCircle(x, y, icon, state, onTap, MiniGameSprites.Outline);
        }

        /// <summary>
        /// Shared by the three game choices: enables play, dims the Nothing outline, switches to
        /// the ready texts and plays the ready sound created in the constructor.
        /// </summary>
        private void ShowReady()
        {
            _playButton.Enable();
            _nothingOutline.Sprite = MiniGameSprites.DimOutline;
            _descriptionText.Text = _texts.ReadyDescription.Text;
            _titleText.Text = _texts.ReadyTitle.Text;
            _readySound.Play(0f);
        }
    }
}
