/*
 * Builds and runs a modal dialog with a title, an icon, a content area, an optional close button
 * and a set of buttons chosen by the END value. The static factories build preset dialogs (Cancel,
 * Continue, OK, OK/Cancel, Yes/No) and subscribe close-and-callback handlers to the matching
 * events. The public TQ, RQ and QQ pass the dialog to NND.JB, while the explicit IMD members hold
 * the state changes: a show sets UQ to BB, the show animation moves it to CB, and finishing moves
 * it to DB. A close in CB or DB moves it to EB, then disposes the elements and fires closed; FB
 * marks an aborted or disposed dialog.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	public sealed partial class DND : KI, IMD, System.IDisposable {
		public static readonly UnityEngine.Material HI = TTT.Runtime.YL.GS(TTT.Runtime.XQ.WQ.FP.BD, TTT.Runtime.XQ.BP.BB);
		private readonly TD[] buttons;
		private readonly TD closeButton;
		private readonly YL icon;
		private readonly KV backButtonListener;
		private readonly EZB panel;
		private readonly TD contentContainer;
		private readonly VD titleLabel;
		/// <summary>
		/// Set once the close animation starts; it makes Dispose return early, so
		/// OnCloseAnimationFinished is the one that disposes the elements.
		/// </summary>
		private bool isClosing;
		/// <summary>
		/// Every backing delegate starts as an empty delegate, so the click handlers can invoke it
		/// with no null check even when nothing has subscribed.
		/// </summary>
		private System.Action cancelClicked = delegate { };
		private System.Action closed = delegate { };
		private System.Action closeClicked = delegate { };
		private System.Action continueClicked = delegate { };
		private System.Action noClicked = delegate { };
		private System.Action okClicked = delegate { };
		private System.Action yesClicked = delegate { };
		/// <summary>
		/// Set by IMD.QQ and cleared by each IMD.TQ; PlayShowAnimation checks it so a show that was
		/// aborted during its delay does not start.
		/// </summary>
		private bool showAborted;
		private WMD state;
		/// <summary>
		/// Turns lightweight markup into stacked labels: "|" becomes a line break and "`" a
		/// paragraph break, and each paragraph becomes its own label. For example "A|B`C" becomes
		/// "A\nB\n\nC", then "A\nB√C", which gives the labels "A\nB" and "C". Null content throws
		/// at the first Replace.
		/// </summary>
		public static void NX(string content, TD textLabel, QG textAnchored2DPosition, string name = "TextLabel", float? fontSize = null, YD font = null, float lineSpacing = 0, UnityEngine.Color? color = null, UnityEngine.TextAnchor? alignment = null, UnityEngine.TextAlignment? horizontalAlignment = null, float renderQueueOffset = 4) {
			content = content.Replace("|", "\n").Replace("`", "\n\n");
			// Paragraph breaks are swapped for "√" so that Split can take a single char; a "√"
			// already in the content also starts a new paragraph.
			var text = content.Replace("\n\n", "√");
			var contents = text.Split('√');
			var y = textAnchored2DPosition.CB;
			foreach (var span in contents) {
				var f = font ?? XQ.AO.NC;
				var n = name;
				var textLabel2 = textLabel;
				var text2 = span;
				// Each label always gets 0.9 line spacing; the lineSpacing parameter only adds
				// space between paragraphs.
				var lineSpacing2 = 0.9f;
				var textAnchored2DPosition2 = new QG(textAnchored2DPosition.BB, y);
				var fontSize2 = fontSize ?? 20;
				var font2 = f;
				var color2 = color ?? UnityEngine.Color.white;
				var parent = textLabel2;
				var textAnchored2DPosition3 = textAnchored2DPosition2;
				var alignment2 = alignment ?? UnityEngine.TextAnchor.UpperCenter;
				var horizontalAlignment2 = horizontalAlignment ?? UnityEngine.TextAlignment.Center;
				var newTextLabel = VD.LR(n, text2, font2, color2, parent, textAnchored2DPosition3, renderQueueOffset, null, alignment2, horizontalAlignment2, fontSize2, lineSpacing2);
				// Moves the next paragraph below this one by the new label's UM.CB plus the
				// converted lineSpacing.
				y += newTextLabel.UM.CB + lineSpacing.BB();
			}
		}
		/// <summary>
		/// Wraps NX in a deferred action so the factories can take plain strings. The default
		/// position is worked out when the action runs, from half of the container's UM.DB.
		/// </summary>
		public static System.Action<TD> OX(string content, string name = "TextLabel", QG? textAnchored2DPosition = null, float? fontSize = null, YD font = null, float lineSpacing = 0, UnityEngine.Color? color = null, UnityEngine.TextAnchor? alignment = null, UnityEngine.TextAlignment? horizontalAlignment = null, float renderQueueOffset = 4) {
			return textLabel => NX(
				content,
				textLabel,
				textAnchored2DPosition ?? new QG(textLabel.UM.DB/2f, 0f.BB()),
				name,
				fontSize,
				font,
				lineSpacing,
				color,
				alignment,
				horizontalAlignment,
				renderQueueOffset
			);
		}
		/// <summary>
		/// Master factory that all the others reach. With playBounceAnimation it queues the show
		/// through TQ with no delay; otherwise it returns the dialog without showing it.
		/// </summary>
		[RF] public static DND LR(string title, string content, System.Action<TD> static3DTextCreator, int segmentIndex, GND style, END anchor, QD parent = null, bool playBounceAnimation = true, int fontSize = 18, float titleTop = 15f) {
			var dialog = new DND(title, content, static3DTextCreator, fontSize, segmentIndex, style, anchor, parent, titleTop);
			if (playBounceAnimation) dialog.TQ();
			return dialog;
		}

		[RF] public static DND LR(string title, string content, string content3D, int segmentIndex, GND style, END anchor, QD parent = null, bool playBounceAnimation = true, int fontSize = 18) {
			return LR(title, content, OX(content3D), segmentIndex, style, anchor, parent, playBounceAnimation, fontSize);
		}

		/// <summary>
		/// Uses style GND.BB and layout END.AB. With END.AB, CreateButtons falls to its default and
		/// CreateCloseButton returns an OH, so this dialog gets no buttons and no real close
		/// button.
		/// </summary>
		[RF] public static DND LR(string title, string content, System.Action<TD> static3DTextCreator, int segmentIndex, QD parent = null, bool playBounceAnimation = true, int fontSize = 18) {
			var dialog = new DND(title, content, static3DTextCreator, fontSize, segmentIndex, GND.BB, END.AB, parent, 15f);
			if (playBounceAnimation) dialog.TQ();
			return dialog;
		}

		[RF] public static DND LR(string title, string content, string content3D, int segmentIndex, QD parent = null, bool playBounceAnimation = true, int fontSize = 18) {
			return LR(title, content, OX(content3D), segmentIndex, parent, playBounceAnimation, fontSize);
		}

		/// <summary>
		/// A single Cancel button. Cancel and close share one callback, which closes the dialog and
		/// then runs actionA, so actionA may be null.
		/// </summary>
		[RF] public static DND GU(string title, string content, System.Action<TD> static3DTextCreator, int segmentIndex, System.Action actionA = null, QD parent = null, bool playBounceAnimation = true, int fontSize = 18) {
			var dialog = LR(title, content, static3DTextCreator, segmentIndex, GND.AB, END.BB, parent ,playBounceAnimation, fontSize);
			void callback() {
				dialog.RQ();
				actionA?.Invoke();
			}
			dialog.UX += callback;
			dialog.WX += callback;
			return dialog;
		}

		[RF] public static DND GU(string title, string content, string content3D, int segmentIndex, System.Action actionA = null, QD parent = null, bool playBounceAnimation = true, int fontSize = 18) {
			return GU(title, content, OX(content3D), segmentIndex, actionA, parent, playBounceAnimation, fontSize);
		}

		/// <summary>
		/// A single Continue button. Continue and close both close the dialog and then run the
		/// optional actionA.
		/// </summary>
		[RF] public static DND HU(string title, string content, System.Action<TD> static3DTextCreator, int segmentIndex, System.Action actionA = null, QD parent = null, bool playBounceAnimation = true, int fontSize = 18) {
			var dialog = LR(title, content, static3DTextCreator, segmentIndex, GND.AB, END.CB, parent ,playBounceAnimation, fontSize);
			void callback() {
				dialog.RQ();
				actionA?.Invoke();
			}
			dialog.WX += callback;
			dialog.XX += callback;
			return dialog;
		}

		[RF] public static DND HU(string title, string content, string content3D, int segmentIndex, System.Action actionA = null, QD parent = null, bool playBounceAnimation = true, int fontSize = 18) {
			return HU(title, content, OX(content3D), segmentIndex, actionA, parent, playBounceAnimation, fontSize);
		}

		/// <summary>
		/// OK and close only close the dialog; actionA is handed to HG.BB when closed fires, which
		/// is after the close animation and disposal, not at click time.
		/// </summary>
		[RF] public static DND QX(string title, string content, System.Action<TD> static3DTextCreator, int segmentIndex, System.Action actionA = null, QD parent = null, bool playBounceAnimation = true, int fontSize = 18, GND style = GND.BB, float titleTop = 15f) {
			var dialog = LR(title, content, static3DTextCreator, segmentIndex, style, END.DB, parent, playBounceAnimation, fontSize, titleTop);
			dialog.WX += () => dialog.RQ();
			dialog.ZX += () => dialog.RQ();
			dialog.VX += () => HG.BB(actionA);
			return dialog;
		}

		[RF] public static DND QX(string title, string content, string content3D, int segmentIndex, System.Action actionA = null, QD parent = null, bool playBounceAnimation = true, int fontSize = 18, float titleTop = 15f) {
			return QX(title, content, OX(content3D), segmentIndex, actionA, parent, playBounceAnimation, fontSize, GND.BB, titleTop);
		}

		/// <summary>
		/// Cancel and close run the optional actionA after closing. OK invokes actionB directly
		/// with no null check, so actionB is required.
		/// </summary>
		[RF] public static DND RX(string title, string content, int segmentIndex, System.Action<TD> static3DTextCreator, System.Action actionB, System.Action actionA = null, QD parent = null, bool playBounceAnimation = true, int fontSize = 18, GND style = GND.CB) {
			var dialog = LR(title, content, static3DTextCreator, segmentIndex, style, END.EB, parent, playBounceAnimation, fontSize);
			void callbackA() {
				dialog.RQ();
				actionA?.Invoke();
			}
			dialog.WX += callbackA;
			dialog.UX += callbackA;
			dialog.ZX += () => {
				dialog.RQ();
				actionB();
			};
			return dialog;
		}

		[RF] public static DND RX(string title, string content, int segmentIndex, string content3D, System.Action actionB, System.Action actionA = null, QD parent = null, bool playBounceAnimation = true, int fontSize = 18) {
			return RX(title, content, segmentIndex, OX(content3D), actionB, actionA, parent, playBounceAnimation, fontSize, GND.CB);
		}

		/// <summary>
		/// No and close run the optional actionA after closing. Yes always runs actionB but closes
		/// first only when includeContinueButton is true, so with false the dialog stays open after
		/// Yes.
		/// </summary>
		[RF] public static DND TX(string title, string content, System.Action<TD> static3DTextCreator, int segmentIndex, System.Action actionB, System.Action actionA = null, QD parent = null, bool playBounceAnimation = true, bool includeContinueButton = true, int fontSize = 18, GND style = GND.CB) {
			var dialog = LR(title, content, static3DTextCreator, segmentIndex, style, END.FB, parent, playBounceAnimation, fontSize);
			void callbackA() {
				dialog.RQ();
				actionA?.Invoke();
			}
			dialog.WX += callbackA;
			dialog.YX += callbackA;
			dialog.AY += () => {
				if (includeContinueButton) dialog.RQ();
				actionB();
			};
			return dialog;
		}

		[RF] public static DND TX(string title, string content, string content3D, int segmentIndex, System.Action actionB, System.Action actionA = null, QD parent = null, bool playBounceAnimation = true, bool includeContinueButton = true, int fontSize = 18, GND style = GND.CB) {
			return TX(title, content, OX(content3D), segmentIndex, actionB, actionA, parent, playBounceAnimation, includeContinueButton, fontSize, style);
		}

		public event System.Action UX {
			add => cancelClicked+=value;
			remove => cancelClicked-=value;
		}

		public event System.Action VX {
			add => closed+=value;
			remove => closed-=value;
		}

		public event System.Action WX {
			add => closeClicked+=value;
			remove => closeClicked-=value;
		}

		public event System.Action XX {
			add => continueClicked+=value;
			remove => continueClicked-=value;
		}

		public event System.Action YX {
			add => noClicked+=value;
			remove => noClicked-=value;
		}

		public event System.Action ZX {
			add => okClicked+=value;
			remove => okClicked-=value;
		}

		public event System.Action AY {
			add => yesClicked+=value;
			remove => yesClicked-=value;
		}

		public WMD UQ {get => state; private set => state = value;}

		/// <summary>
		/// Aborts a pending show. If the show animation has not begun (state BB), the state jumps
		/// straight to FB; nothing is disposed here.
		/// </summary>
		void IMD.QQ() {
			showAborted = true;
			if (this.UQ == WMD.BB) {
				this.UQ = WMD.FB;
			}
		}

		/// <summary>
		/// Removes the back-button handler first. A dialog still waiting to show is passed on
		/// through QQ instead of being animated. One still showing (CB) starts closing at once; a
		/// fully shown one (DB) waits 0.3 first. States EB and FB fall through, so a repeated close
		/// does nothing.
		/// </summary>
		void IMD.RQ() {
			BD.YC.HB();
			backButtonListener.CB(OnBackPressed);
			if (this.UQ == WMD.BB) {
				QQ();
				return;
			}
			if (this.UQ == WMD.CB || this.UQ == WMD.DB) {
				var animationFinishDelay = 0.3f;
				if (this.UQ == WMD.CB) {
					animationFinishDelay = 0;
					ZJ.XB(this, true);
					ZJ.EB(this, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, null);
				}
				this.UQ = WMD.EB;
				isClosing = true;
				TTT.Runtime.JI.MB(this, animationFinishDelay, iTween.EaseType.linear, 0.4f, null, iTween.LoopType.none, OnCloseAnimationFinished);
			}
		}

		void IMD.SQ(float? delay) {
			TTT.Runtime.JI.GB(closeButton, delay);
			foreach (var button in this.buttons) {
				TTT.Runtime.JI.GB(button, delay);
			}
		}

		/// <summary>
		/// The button delay is offset by 0.4, the same duration PlayShowAnimation uses; for
		/// example, delay 0.5 sends 0.9 to SQ. The state is BB until PlayShowAnimation runs after
		/// the delay.
		/// </summary>
		void IMD.TQ(float delay) {
			BD.YC.HB();
			TTT.Runtime.JI.PB(this);
			TTT.Runtime.JI.DB(this);
			showAborted = false;
			((IMD) this).SQ(delay + 0.4f);
			LM(0f);
			this.UQ = WMD.BB;
			NJ.AB(delay).BB(PlayShowAnimation);
		}

		public void QQ() {
			NND.JB.EB(this);
		}

		/// <summary>
		/// Passes the dialog to NND.JB.FB, then calls WB(0.1f) on ES.MB.FD().
		/// </summary>
		public void RQ() {
			NND.JB.FB(this);
			ES.MB.FD().WB(0.1f);
		}

		/// <summary>
		/// While the close animation runs, disposal is left to OnCloseAnimationFinished; isClosing
		/// stays set afterwards, so later calls also return early.
		/// </summary>
		public override void Dispose() {
			if (isClosing) {
				return;
			}
			DisposeElements();
		}

		public void TQ(float delay = 0) {
			NND.JB.HB(this, delay);
		}

		/// <summary>
		/// END.BB, CB and DB give one button each, EB gives Cancel then OK, FB gives No then Yes,
		/// and any other value gives an empty array.
		/// </summary>
		TD[] CreateButtons(END a) {
			switch (a) {
				case END.BB:
					return new TD[]{CreateCancelButton(YM.BB)};
				case END.CB:
					return new TD[]{CreateContinueButton()};
				case END.DB:
					return new TD[]{CreateOkButton(YM.BB)};
				case END.EB:
					return CreateOkCancelButtons();
				case END.FB:
					return CreateYesNoButtons();
				default:
					return new YL[0];
			}
		}

		/// <summary>
		/// Placed at half the dialog's UM.DB across, and at its UM.CB minus the converted 16 and
		/// 100.
		/// </summary>
		TD CreateCancelButton(YM a) {
			var button = RND.LR("CancelButton", "cancel", Dalvitro.Unity.TTT.Runtime.XQ.AO.WN.HD, new QG(
				UM.DB/2,
				UM.CB - 16.BB()-100.BB()
			), this, isPrimaryButton: a);
			TTT.Runtime.JI.KB(button, OnCancelClicked);
			return button;
		}

		TD CreateCloseButton(END a) {
			if (a == END.AB) return new OH();
			var button = YL.LR(
				panel.MR,
				EI.CB(new EI(68, 68)),
				TTT.Runtime.BM.FB,
				"CloseButton",
				new QG(
					UM.DB - 46.BB(),
					- 26.BB()
				),
				UG.CB(new UG(0, 60)),
				default,
				default,
				3f,
				this,
				pointerDown: YM.AB
			);
			TTT.Runtime.JI.KB(button, OnCloseClicked);
			return button;
		}

		TD CreateContinueButton() {
			var button = RND.LR("ContinueButton", "continue", Dalvitro.Unity.TTT.Runtime.XQ.AO.WN.HD, new QG(
				UM.DB/2,
				UM.CB - 16.BB()-100.BB()
			), this, isPrimaryButton: YM.BB);
			TTT.Runtime.JI.KB(button, OnContinueClicked);
			return button;
		}

		/// <summary>
		/// GND.BB maps to AOD.BB and GND.CB to AOD.CB; every other style gets AOD.EB.
		/// </summary>
		YL CreateIcon(UnityEngine.Material iconMaterial, GND style) => TTT.Runtime.YL.LR(
			iconMaterial,
			style == GND.BB ? AOD.BB : style == GND.CB ? AOD.CB : AOD.EB,
			TTT.Runtime.BM.FB,
			"Icon",
			new QG(
				UM.DB/2,
				- 32.BB() - 18.BB()
			),
			default,
			5,
			this,
			pointerDown: YM.BB
		);

		TD CreateOkButton(YM a) {
			var button = RND.LR("OkButton", "ok", Dalvitro.Unity.TTT.Runtime.XQ.AO.WN.HD, new QG(
				UM.DB/2,
				UM.CB - 16.BB()-100.BB()
			), this, isPrimaryButton: a);
			TTT.Runtime.JI.KB(button, OnOkClicked);
			return button;
		}

		/// <summary>
		/// Centres the pair. The total width is cancel width + 30 + OK width + 10 (all converted).
		/// For example, with two 120-wide buttons, converted values of 30 and 10, and UM.DB of 400,
		/// the width is 280, Cancel's ZL is 60 and OK's ZL is 210.
		/// </summary>
		TD[] CreateOkCancelButtons() {
			var okButton = CreateOkButton(YM.AB);
			var cancelButton = CreateCancelButton(YM.AB);
			const float separation = 30;
			var buttonsWidth = (cancelButton.UM.DB + separation.BB() + okButton.UM.DB)+10.BB();
			var x = (UM.DB - buttonsWidth)/2;
			cancelButton.ZL = x;
			okButton.ZL = x + cancelButton.UM.DB+separation.BB();
			return new TD[]{cancelButton, okButton};
		}

		EZB CreatePanel(int segmentIndex, int overlayColor) => EZB.ZS(
			UG.CB(new UG(0, 0)),
			segmentIndex,
			overlayColor,
			this,
			"Panel",
			2f
		);

		VD CreateTitleLabel(string content)
		{
			// Collapses a double space, then doubles every space: both "a b" and "a  b" become "a
			// b".
			content = content.Replace("  ", " ").Replace(" ", "  ");
			return VD.LR("TitleLabel", content, XQ.AO.QB(0.7f, FNB.AB), default, this, new QG(
				UM.DB / 2f,
				80.BB()
			), 4f, null, UnityEngine.TextAnchor.UpperCenter, UnityEngine.TextAlignment.Center, 14f);
		}

		/// <summary>
		/// Same centring as OK/Cancel but with a 40 gap; No goes on the left and Yes on the right,
		/// and the vertical position is taken from the panel's UM.CB.
		/// </summary>
		TD[] CreateYesNoButtons() {
			var yesButton = RND.LR("YesButton", "yes", Dalvitro.Unity.TTT.Runtime.XQ.AO.WN.HD, new QG(
					0,
					panel.UM.CB - 16.BB()-101.BB()
				), this,
				isPrimaryButton: YM.AB
			);
			var noButton = RND.LR("NoButton", "no", Dalvitro.Unity.TTT.Runtime.XQ.AO.WN.HD, new QG(
					0,
					panel.UM.CB - 16.BB()-99.BB()
				), this,
				isPrimaryButton: YM.AB
			);
			const float separation = 40;
			var buttonsWidth = (noButton.UM.DB + separation.BB() + yesButton.UM.DB)+10.BB();
			var x = (UM.DB - buttonsWidth)/2;
			noButton.ZL = x;
			yesButton.ZL = x + noButton.UM.DB+separation.BB();
			TTT.Runtime.JI.KB(yesButton, OnYesClicked);
			TTT.Runtime.JI.KB(noButton, OnNoClicked);
			return new[]{noButton, yesButton};
		}

		/// <summary>
		/// Sets the state to FB and removes the back handler before passing each element to UJ.AB,
		/// then calls base.Dispose.
		/// </summary>
		void DisposeElements() {
			UQ = WMD.FB;
			backButtonListener.BB(OnBackPressed);
			BK.AB(buttons, UJ.AB);
			UJ.AB(this.closeButton);
			UJ.AB(icon);
			UJ.AB(panel);
			UJ.AB(contentContainer);
			UJ.AB(titleLabel);
			base.Dispose();
		}

		/// <summary>
		/// A back press is treated exactly like a click on the close button.
		/// </summary>
		void OnBackPressed() {
			BD.YC.HB();
			closeClicked();
		}

		/// <summary>
		/// The elements are disposed before closed fires, so closed subscribers see state FB.
		/// </summary>
		void OnCloseAnimationFinished() {
			BD.YC.IB();
			DisposeElements();
			closed();
		}

		void PlayShowAnimation() {
			if (showAborted) {
				return;
			}
			UQ = WMD.CB;
			TTT.Runtime.JI.QB(this, null, iTween.EaseType.linear, null, null, 0.4f, null, GN.GB(90f), null, iTween.LoopType.none, OnShown, null);
			ES.MB.GD().WB(0f);
		}

		/// <summary>
		/// The back handler is added only here, so a back press during the show animation is
		/// ignored.
		/// </summary>
		void OnShown() {
			UQ = WMD.DB;
			backButtonListener.DB(OnBackPressed);
			BD.YC.IB();
		}
			 
		void OnCancelClicked() => cancelClicked();
		void OnCloseClicked() => closeClicked();
		void OnContinueClicked() => continueClicked();
		void OnOkClicked() => okClicked();
		void OnYesClicked() => yesClicked();
		void OnNoClicked() => noClicked();
	}

	public static class FND {
        /// <summary>
        /// Hands a non-null dialog to NND.JB.FB and returns it; null passes through as null.
        /// </summary>
        public static IMD AB(this IMD a) {
	        if (a == null) return null;
	        NND.JB.FB(a);
	        return a;
        }
	}
}
