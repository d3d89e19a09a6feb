/*
 * Builds and drives a lobby options card: a player-card prefab with several face parts hidden, a
 * text group holding two captions and three buttons, a joypad graphic, a spinner and a status
 * line. Callers switch it between two modes. SAB shows the text group and pulses the first button.
 * TAB stops the pulse, hides the text group and starts a looping joypad scale animation. The
 * isSearching, isPulsing and isDisposed flags are shared by these calls, the coroutine and
 * Dispose, and are how the animation and the pulse know when to stop.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;
	using System.Collections;
	using UnityEngine;

	public sealed class SWD : AI, FGB, RD, OD, IDisposable, ND {

		/// <summary>
		/// Note the parameter order: a is wired to the button at y 95, b to the button at y 30 (the
		/// one that pulses) and c to the one at y 280, while e and f become position and parent.
		/// </summary>
		public static SWD XR(
			Action a,
			Action b,
			Action c,
			ERF d,
			IG? e = null,
			OD f = null
		) => new SWD(
			e,
			f,
			a,
			b,
			c,
			d
		)
		;

		private readonly HM buttonMaterial;
		private readonly OD rotator;
		private readonly HAC buttonPulse;
		private readonly HM cardMaterial;
		private readonly OD playerCard;
		/// <summary>
		/// Base joypad scale, captured once after creation; every animation step multiplies this
		/// value rather than the current scale, so the size oscillates around it instead of
		/// drifting.
		/// </summary>
		private readonly Vector3 joypadScale;
		private readonly YHC playAFriendText;
		private readonly LL joypad;
		private readonly HM joypadMaterial;
		private readonly YHC searchLobbyText;
		private readonly PXF spinner;
		private readonly YHC statusText;
		private readonly OD textGroup;

		/// <summary>
		/// True only between TAB and the next SAB or Dispose; AnimateJoypad reads it at each step
		/// to decide whether to keep looping or settle back to joypadScale.
		/// </summary>
		private Boolean isSearching = false;
		private Boolean isPulsing = false;
		private Boolean isDisposed = false;

		private SWD(
			IG? position,
			OD parent,
			Action onSecondButton,
			Action onFirstButton,
			Action onThirdButton,
			ERF texts
		) : base(
			"LobbyOptionsCard",
			null,
			position,
			parent,
			null,
			0f
		) {

			VM prefabs = LQ.CO.FB;

			playerCard = prefabs.BB(
				default( Vector3? ),
				ZJ.KB( new Vector3( 0f, 0f, 180f ) ),
				default( Single? ),
				null,
				"PlayerCard",
				this
			);

			cardMaterial = new IM( LQ.LO.BB, CFF.DB.FB.HB.BB ).LB();
			buttonMaterial = new IM( LQ.LO.BB, CFF.DB.FB.HB.CB ).LB();
			joypadMaterial = new IM( LQ.LO.KB, CFF.DB.FB.HB.DB ).LB();

			// rotator is assigned here because HidePlayerCardParts and the spinner lookup below
			// both search beneath it.
			rotator = FK.HB( playerCard, "SCALE/ROTATOR" );

			FK.DB( rotator, cardMaterial, "playerCard/playerCardFront" );

			OD spinnerObject = FK.HB( rotator, "matchmaker/spinner" );

			FK.DB( spinnerObject, cardMaterial );

			OD scale = FK.HB( playerCard, "SCALE" );
			scale.YL = Vector3.zero;

			const Single cardScale = 0.6f;

			scale.FM = new Vector3(
				NG.BB( NG.BB( cardScale ) ),
				OG.BB( OG.BB( cardScale ) ),
				1f
			);

			HidePlayerCardParts();

			FK.QB( playerCard, OL.FB, true );

			// The captions and every button container are parented to textGroup, so hiding or
			// rescaling the group affects all of them together.
			textGroup = new AI(
				"TextGroup",
				null,
				MG.CB( new MG( -130f, -224f ) ),
				this
			);

			playAFriendText = YHC.XR(
				"PlayAFriend",
				texts.ZB.IB,
				null,
				LQ.JN.BB,
				NG.BB( NG.BB( 38f ) ),
				textGroup,
				MG.CB( new MG( 115f, 0f ) ),
				default( Single? ),
				2f + YHC.JU( 0.1f ),
				default( Single? ),
				default( Color? ),
				default( Color? ),
				NG.BB( NG.BB( 240f ) ),
				null,
				GHC.SM,
				XHC.PM,
				ZHC.XM
			);

			searchLobbyText = YHC.XR(
				"SearchTheLobby",
				texts.HC.IB,
				null,
				LQ.JN.BB,
				NG.BB( NG.BB( 38f ) ),
				textGroup,
				MG.CB( new MG( 115f, 255f ) ),
				default( Single? ),
				2f + YHC.JU( 0.1f ),
				default( Single? ),
				default( Color? ),
				default( Color? ),
				NG.BB( NG.BB( 240f ) ),
				null,
				GHC.SM,
				XHC.PM,
				ZHC.XM
			);

			joypad = JVF.FB(
				this,
				joypadMaterial.OB,
				default( OH? ),
				MG.CB( new MG( 145f, 240f ) ),
				null,
				new Vector3( 0f, 0f, 15f ),
				5f + YHC.JU( 0.1f ),
				1f,
				"PlayGamesJoypad",
				MM.BC
			);

			joypadScale = joypad.FM;

			statusText = YHC.XR(
				"Status",
				string.Empty,
				null,
				LQ.JN.BB,
				NG.BB( NG.BB( 32f ) ),
				this,
				MG.CB( new MG( 11f, 280f ) ),
				default( Single? ),
				2f + YHC.JU( 0.1f ),
				default( Single? ),
				default( Color? ),
				default( Color? ),
				NG.BB( NG.BB( 195f ) ),
				null,
				GHC.SM,
				XHC.PM,
				ZHC.XM
			);

			// Only the first button is kept, because buttonPulse animates it.
			LL firstButton = CreateButton(
				texts.IC.IB,
				30f,
				onFirstButton
			);

			CreateButton(
				texts.LB.IB,
				95f,
				onSecondButton
			);

			CreateButton(
				texts.BC.IB,
				280f,
				onThirdButton
			);

			textGroup.FM = new Vector3( 1.25f, 1.25f, 1f );

			// statusText hangs directly off the card rather than textGroup, so it gets the same
			// 1.25 factor applied by hand.
			statusText.FM *= 1.25f;

			spinner = new PXF( spinnerObject );

			spinner.CB();

			statusText.RM();

			buttonPulse = new HAC(
				firstButton,
				1000,
				0.35f,
				1f,
				1.4f,
				1f
			);
		}

		public override void Dispose() {
			// Both flags are set before anything is torn down, so a pending AnimateJoypad step
			// stops after its wait instead of touching the disposed joypad.
			isDisposed = true;
			isSearching = false;
			base.Dispose();
			joypad.Dispose();
			buttonPulse.Dispose();
			playerCard.AB();
			spinner.AB();
			playAFriendText.AB();
			searchLobbyText.AB();

			EM.AB<HM>( cardMaterial );
			EM.AB<HM>( buttonMaterial );
			EM.AB<HM>( joypadMaterial );
		}

		public void RAB() {
			statusText.RM();
		}

		/// <summary>
		/// Clearing isSearching makes any running AnimateJoypad ease the joypad back to joypadScale
		/// at its next check.
		/// </summary>
		public void SAB() {

			isSearching = false;

			textGroup.SM();
			spinner.EB();
			spinner.CB();

			StartPulse();
		}

		/// <summary>
		/// isSearching must be true before AnimateJoypad starts, because its first check would
		/// otherwise reset the scale and return immediately.
		/// </summary>
		public void TAB() {

			StopPulse();
			textGroup.RM();
			spinner.DB();

			isSearching = true;

			AnimateJoypad().AB();
		}

		public void UAB( String a ) {
			statusText.DU = a;
			statusText.SM();
		}

		/// <summary>
		/// Each button sits in its own container at x 0 and the given y inside textGroup, with its
		/// label offset to (115, 26) within that container; onClick is bound through JB.
		/// </summary>
		private LL CreateButton(
			String label,
			Single y,
			Action onClick
		) {

			AI container = new AI(
				"Button Container",
				null,
				MG.CB( new MG( 0f, y ) ),
				textGroup,
				null,
				2f
			);

			LL button = JVF.FB(
				container,
				buttonMaterial.OB,
				default( OH? ),
				MG.CB( new MG( 0f, 0f ) ),
				null,
				Vector3.zero,
				2f,
				1f,
				"Button",
				MM.AC
			);

			YHC.XR(
				"Label",
				label,
				null,
				LQ.JN.DB,
				NG.BB( NG.BB( 30f ) ),
				container,
				MG.CB( new MG( 115f, 26f ) ),
				default( Single? ),
				3f + YHC.JU( 0.1f ),
				default( Single? ),
				default( Color? ),
				default( Color? ),
				NG.BB( NG.BB( 200f ) ),
				null,
				GHC.SM,
				XHC.PM,
				ZHC.XM,
				null,
				null,
				null,
				NG.BB( NG.BB( 3.4f ) )
			);

			button.JB( onClick );
			container.KB( 0f );

			return button;
		}

		private void HidePlayerCardParts() {
			FK.HB( rotator, "playerCard/badge" ).RM();
			FK.HB( rotator, "playerCard/picture" ).RM();
			FK.HB( rotator, "playerCard/redCard" ).RM();
			FK.HB( rotator, "playerCard/yellowCard" ).RM();
			FK.HB( rotator, "gloss" ).RM();
		}

		/// <summary>
		/// One cycle scales the joypad to 1.02 times its base, waits 0.6 s, scales it to 0.98
		/// times, waits again, and then recurses while isSearching holds; for example, a base of
		/// (1,1,1) goes to 1.02 and then 0.98. When isSearching is false at a check, it eases back
		/// to joypadScale and stops; isDisposed is checked only after each wait.
		/// </summary>
		private IEnumerator AnimateJoypad() {

			if (
				!isSearching
			) {

				joypad.UB(
					null,
					joypadScale,
					0.6f,
					iTween.EaseType.linear,
					iTween.LoopType.none,
					null
				);

				yield break;

			} else {

				joypad.UB(
					null,
					joypadScale * 1.02f,
					0.6f,
					iTween.EaseType.linear,
					iTween.LoopType.none,
					null
				);

				yield return new WaitForSeconds( 0.6f );

				if (
					isDisposed
				) {
					yield break;
				}
			}

			if (
				!isSearching
			) {

				joypad.UB(
					null,
					joypadScale,
					0.6f,
					iTween.EaseType.linear,
					iTween.LoopType.none,
					null
				);

				yield break;

			} else {

				joypad.UB(
					null,
					joypadScale * 0.98f,
					0.6f,
					iTween.EaseType.linear,
					iTween.LoopType.none,
					null
				);

				yield return new WaitForSeconds( 0.6f );

				if (
					isDisposed
				) {
					yield break;
				}
			}

			if (
				!isSearching
			) {

				joypad.UB(
					null,
					joypadScale,
					0.6f,
					iTween.EaseType.linear,
					iTween.LoopType.none,
					null
				);
			} else {
				yield return AnimateJoypad().AB();
			}
		}

		private void StartPulse() {

			if (
				isPulsing
			) {
				return;
			}

			isPulsing = true;

			buttonPulse.KB().AB();
		}

		/// <summary>
		/// Clears isPulsing unconditionally; StartPulse checks this flag, so repeated SAB calls
		/// start buttonPulse only once until this runs.
		/// </summary>
		private void StopPulse() {

			isPulsing = false;

			buttonPulse.LB();
		}
	}
}
