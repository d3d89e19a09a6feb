/*
 * Runs the lobby screen for finding a nearby opponent. It builds a scene of the local player card,
 * a matchmaking card and a "vs" label, slides them in and out with tweens, and opens popups for
 * each step of the join flow. Initialize must run before AnimateIn or any Show method, because it
 * creates the root node, popups and matchmaking card that those methods use. Most Show methods
 * stop the particle effect before opening a popup, and the blocking prompts disable input first.
 * OnDispose returns the font material to the pool and disposes the model, scene root and popups.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class RemoteBeginGameScreenScreenController : ScreenController<RemoteBeginGameScreenScreenView>, IInputRouteContainer,
		IInitializableView, IRemoteBeginGameScreenView, IAwakeableView, IOrthographicCameraMultipleView, IDisposable
	{
		readonly ParticleView _particleView;
		readonly PlayerCardView _playerCard;
		readonly UnityCameraModel _unityCamera;
		readonly RemoteBeginGameScreenScreenModel _model;

		RemoteBeginGamePopups _popups;
		/// <summary>
		/// Tween duration shared by the rotate and the move in AnimateView, so both tweens of one
		/// card run for the same time.
		/// </summary>
		const float AnimationSpeed = 0.4f;
		SceneNode _root;
		FontMaterial _fontMaterial;
		MatchMakingCardView _matchMakingCard;
		PlayerCardView _opponentCard;
		Label _versusLabel;
		/// <summary>
		/// Anchor point set in Initialize, offset from the screen middle by scaled 45 horizontally
		/// and 50 vertically; cards and the label are placed relative to it.
		/// </summary>
		Point _center;
		
		public RemoteBeginGameScreenScreenController(RemoteBeginGameScreenScreenModel model, RemoteBeginGameScreenScreenView view, 
			PlayerCardView playerCard, ParticleView particleView,
			UnityCameraModel unityCamera)
			: base(view) {
			_model = model;
			_playerCard = playerCard;
			_particleView = particleView;
			_unityCamera = unityCamera;
			// RemoteMatchMaker.Lobby reads this route back from the view, which is how the
			// matchmaking states reach the Show methods below.
			view.InputRoute = this;
		}

		/// <summary>
		/// Rotates the node to angle and moves it horizontally to x. The callback is attached only
		/// to the move tween, so it fires when the move finishes.
		/// </summary>
		static void AnimateView(TransformNode node, float x, float angle, Action callback = null) {
			Tweens.RotateTo(node, null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, AnimationSpeed, null, null, null, angle, null);
			MoveTweens.MoveTo(node, null, iTween.EaseType.easeOutQuad, true, null, AnimationSpeed, x, null, null, iTween.LoopType.none, callback, null);
		}

		public void ClosePopup(Action callback = null) {
			_popups.Close(callback);
		}

		/// <summary>
		/// Input is disabled first so no taps land during the exit. The player card leaves past the
		/// left edge and the matchmaking card goes to two screen widths, and both are straightened
		/// to 0 degrees. The callback follows the matchmaking card's move, not the label's drop.
		/// </summary>
		public void AnimateOut(Action callback) {
			DisableInput();
			_matchMakingCard.SearchAnimation.Stop();
			AnimateView(_playerCard, -ScreenSize.Width, 0f);
			AnimateView(_matchMakingCard, ScreenSize.Width * 2, 0f, callback);
			MoveTweens.MoveTo(_versusLabel, null, iTween.EaseType.easeInQuad, null, null, 0.3f, null, -ScreenSize.Height, null, iTween.LoopType.none, null, null);
			AudioLibrary.Instance.SwooshOut().Play(0f);
		}

		public void ShowJoining() {
			_particleView.Stop(null);
			_popups.ShowJoining();
		}

		public void ShowSearching() {
			_particleView.Play();
		}

		public void ShowNetworkError(Action callback) {
			_particleView.Stop(null);
			_popups.ShowNetworkError(callback);
		}

		public void ShowJoinDeclined(string opponentName, Action callback) {
			_particleView.Stop(null);
			_popups.ShowJoinDeclined(callback);
		}

		public void ShowWifiRequired(Action callback) {
			DisableInput();
			// Input is not re-enabled here. The popup's action closes the popup and hands callback
			// to Close, so callback runs after the popup has closed.
			_popups.ShowWifiRequired(() => _popups.Close(callback));
		}

		public void ShowUpdateRequired(string opponentName, Action onUpdate, Action callback) {
			DisableInput();
			// The update action re-enables input before running onUpdate. The dismiss action
			// closes the popup and then runs callback.
			_popups.ShowUpdateRequired(opponentName, () => {
				EnableInput();
				onUpdate();
			}, () => _popups.Close(callback));
		}

		public void ShowOpponentUpdateRequired(string opponentName, Action callback) {
			DisableInput();
			_popups.ShowOpponentUpdateRequired(opponentName, () => _popups.Close(callback));
		}

		public void ShowJoinRequest(string opponentName, Action onAccept, Action onDecline) {
			_particleView.Stop(null);
			_popups.ShowJoinRequest(opponentName, onAccept, onDecline);
		}

		public void ShowConnectionFailed(string opponentName, Action callback) {
			_particleView.Stop(null);
			_popups.ShowConnectionFailed(opponentName, callback);
		}

		public void ShowConnectionLost(string opponentName, Action callback) {
			_particleView.Stop(null);
			_popups.ShowConnectionLost(opponentName, callback);
		}

		public void ShowNoResponse(string opponentName, Action callback) {
			_particleView.Stop(null);
			_popups.ShowNoResponse(opponentName, callback);
		}

		public void RefreshMatchMaking() {
			_matchMakingCard.Refresh();
		}

		public void ShowWaitingForResponse(string opponentName, Action onCancel) {
			_particleView.Stop(null);
			_popups.ShowWaitingForResponse(opponentName, onCancel);
		}

		/// <summary>
		/// Moves the cards from the off-screen positions set in Initialize to either side of
		/// _center, tilted -5 and 5 degrees. For example, the player card goes to _center.X minus
		/// scaled 152 and the matchmaking card to _center.X plus scaled 220.
		/// </summary>
		protected override void AnimateIn(Action callback) {
			_particleView.Hide(View.ShowContent);
			_matchMakingCard.SearchAnimation.Play();
			_playerCard.Flipper.ShowFront();
			AnimateView(_playerCard, _center.X - (float)HorizontalScale.Scale(HorizontalScale.Scale(152f)), -5f);
			AnimateView(_matchMakingCard, _center.X + (float)HorizontalScale.Scale(HorizontalScale.Scale(220f)), 5f);
			// Activation, input and the caller's callback all wait for the label fade to finish,
			// so the screen accepts no input while it is still coming in.
			Tweens.FadeTo(_versusLabel, 1f, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.1f, null, () => {
				View.Activate();
				EnableInput();
				callback();
			});
			AudioLibrary.Instance.SwooshIn().Play(0.1f);
			CameraBackground.FadeTo(_unityCamera.Theme.BackgroundColor, null);
		}

		protected override void OnDispose() {
			_particleView.Destroy();
			Disposables.Dispose(_model);
			Disposables.Dispose(_root);
			Disposables.Dispose(_popups);
			Pool.Release<FontMaterial>(_fontMaterial);
		}

		/// <summary>
		/// _root is placed one depth step in front of the screen (Depth + 1). _center is computed
		/// before anything is positioned, because the label, the player card and
		/// CreateMatchMakingCard all depend on it.
		/// </summary>
		protected override void Initialize() {
			_fontMaterial = new FontMaterialBuilder(Assets.Fonts.Bold, Assets.Colors.Text.Light, null).Build();
			_root = new GroupNode("Lobby", null, null, null, null, Depth + 1f);
			_center = new Point(ScreenSize.Width / 2f - (float)HorizontalScale.Scale(HorizontalScale.Scale(45f)), ScreenSize.Height / 2f - (float)VerticalScale.Scale(VerticalScale.Scale(50f)));
			_versusLabel = Labels.Create(_root, _fontMaterial.Material, TextAnchors.Center, _center, null, default(Vector3), 11f, 0f, "vs", TextStyle.Normal);
			// Parks the player card one screen width off the left edge, turned -90 degrees with
			// its back showing. AnimateIn then shows its front and swings it in.
			_playerCard.Position = new Vector3(-ScreenSize.Width, _center.Y + (float)VerticalScale.Scale(VerticalScale.Scale(45f)), 5f);
			Transforms.SetScale(_playerCard, 0.8f, 0.8f, 1f);
			Transforms.SetRotation(_playerCard, -90f);
			_playerCard.Flipper.ShowBack();
			_matchMakingCard = CreateMatchMakingCard();
			_popups = new RemoteBeginGamePopups(_unityCamera);
		}

		/// <summary>
		/// Works like AnimateOut but sends the opponent card off to the right. The swoosh sound
		/// waits for the label's drop to finish.
		/// </summary>
		void AnimateOutWithOpponent(Action callback) {
			DisableInput();
			AnimateView(_playerCard, -ScreenSize.Width, 0f);
			AnimateView(_opponentCard, ScreenSize.Width * 2, 0f, callback);
			MoveTweens.MoveTo(_versusLabel, null, iTween.EaseType.easeInQuad, null, null, 0.3f, null, -ScreenSize.Height, null, iTween.LoopType.none, PlaySwooshOut, null);
		}

		MatchMakingCardView CreateMatchMakingCard() {
			MatchMakingModel matchMaking = _model.MatchMaking;
			// Selecting an opponent on the card goes to View.SelectOpponent. The card starts two
			// screen widths to the right, turned 90 degrees, at the same height as the player
			// card.
			MatchMakingCardView card = MatchMakingCardView.Create(View.SelectOpponent, matchMaking, "MatchMakingCard", new Point(ScreenSize.Width * 2, _center.Y + (float)VerticalScale.Scale(VerticalScale.Scale(45f))), _root, 0f);
			Transforms.SetScale(card, 0.8f, 0.8f, 1f);
			Transforms.SetRotation(card, 90f);
			return card;
		}

		PlayerCardView CreatePlayerCard(CardStyle style, Point position, PlayerRemoteModel player, float rotation) {
			// Names the node after the player, so a player named "P1" gives "P1 Card ".
			string name = TextUtility.Format("{0} Card ", new object[] { player.Name });
			PlayerCardView card = PlayerCardFactory.Create(player, name, position, _root, 6f, style);
			Transforms.SetScale(card, 0.8f, 0.8f, 1f);
			Transforms.SetRotation(card, rotation);
			return card;
		}

		/// <summary>
		/// Disposes the popups only once their close completes. It flips the opponent card and
		/// moves it into the matchmaking card's slot, then fades the matchmaking card to 0.3, and
		/// callback runs after that fade.
		/// </summary>
		void RevealOpponent(Action callback) {
			_popups.Close(_popups.Dispose);
			_playerCard.Flipper.ShowFront();
			_opponentCard.Flipper.Flip();
			AnimateView(_opponentCard, _center.X + (float)HorizontalScale.Scale(HorizontalScale.Scale(220f)), 5f);
			AudioLibrary.Instance.Flip().Play(0f);
			_matchMakingCard.ShowFound();
			Tweens.FadeTo(_matchMakingCard, 0.3f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, callback);
		}

		static void PlaySwooshOut() {
			AudioLibrary.Instance.SwooshOut().Play(0f);
		}
	}
}
