/*
 * Builds a player card overlay from a UBF model made from the player and mode. The card has
 * sprites, an avatar, and name, level, prestige and reputation fields. The prestige and reputation
 * properties write to the model and refresh their labels from it, and FO does the same for the
 * name, its button width and colour. Clicks on the three buttons raise events that callers join
 * through NN, PN and RN, each of which also registers removal with a TC lifetime. Warning changes
 * switch the red and yellow card sprites, and Dispose releases the overlay, atlas, figure and
 * portrait.
 */
using static CCText;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A
{
	public sealed partial class YBF : KI, KZ
	{
		/// <summary>
		/// Built in CreateAvatar from figure and portrait, and exposed through TN.
		/// </summary>
		private OMD avatar;

		private readonly SM atlas;

		private readonly QD overlay;

		private readonly OCF texts;

		private readonly UBF model;

		private KMD figure;

		private QMD portrait;

		/// <summary>
		/// The three Action fields are added to through NN, PN and RN and removed through ON, QN
		/// and SN.
		/// </summary>
		private Action nameChanged;

		private Action prestigeRequested;

		private Action reputationRequested;

		private VD nameLabel;

		private KI nameButton;

		private KI prestigeButton;

		private VD prestigeLabel;

		/// <summary>
		/// redCard and yellowCard are set in AttachCardSprites, so WN, XN, DO and SetCardDepths
		/// need it to have run first.
		/// </summary>
		private QD redCard;

		private KI reputationButton;

		private VD reputationLabel;

		private QD yellowCard;

		public static KZ LR(BZB player, string name = "PlayerCardOverlay", QG? position = default(QG?), QD parent = null, float depth = 0f, AZB mode = default(AZB))
		{
			OCF cardTexts = IEF.DB.EB.PlayerCards;
			UBF cardModel = new UBF(player, mode);
			return new YBF(cardModel, cardTexts, name, position, parent, depth);
		}

		public GW TN
		{
			get
			{
				return avatar;
			}
		}

		public uint UN
		{
			get
			{
				return model.get_VB();
			}
			set
			{
				model.set_VB(value);
				// The label text is read back from the model after the write, so it shows what the
				// model derives from the new value.
				prestigeLabel.PR = model.get_WB();
			}
		}

		public uint VN
		{
			get
			{
				return model.get_XB();
			}
			set
			{
				model.set_XB(value);
				reputationLabel.PR = model.get_YB();
			}
		}

		public void WN()
		{
			redCard.LM(0f);
			yellowCard.LM(0f);
		}

		public void XN()
		{
			redCard.KM(0f);
			yellowCard.LM(0f);
		}

		public void YN(ushort id)
		{
			portrait.KB(id);
		}

		public void ZN(ushort id)
		{
			figure.ZN(id);
		}

		public void AO()
		{
			JI.GB(nameButton, null);
			JI.GB(reputationButton, null);
			JI.GB(prestigeButton, null);
		}

		public void BO()
		{
		}

		public override void Dispose()
		{
			base.Dispose();
			UJ.AB(overlay);
			PM.AB(atlas);
			figure.Dispose();
			portrait.Dispose();
		}

		public void CO()
		{
			JI.HB(nameButton, null);
			JI.HB(reputationButton, null);
			JI.HB(prestigeButton, null);
		}

		public void DO()
		{
			redCard.KM(0f);
			yellowCard.KM(0f);
		}

		public void GO()
		{
			nameLabel.NR = Color.white;
			AO();
		}

		public void NN(Action handler, TC lifetime)
		{
			// When HG.AB returns true, the handler is not added and no removal is registered with
			// the lifetime.
			if (HG.AB(nameChanged, handler, "You're trying to subscribe to PlayerCard.NameChangedEvent twice!"))
			{
				return;
			}
			nameChanged += handler;
			// Removal is deferred to the lifetime. ON can remove the handler earlier, and removing
			// an absent delegate leaves the event unchanged, so a second removal changes nothing.
			lifetime.BJ(delegate
			{
				ON(handler);
			});
		}

		public void PN(Action handler, TC lifetime)
		{
			if (HG.AB(prestigeRequested, handler, "You're trying to subscribe to PlayerCard.PrestigeRequestedEvent twice!"))
			{
				return;
			}
			prestigeRequested += handler;
			lifetime.BJ(delegate
			{
				QN(handler);
			});
		}

		public void RN(Action handler, TC lifetime)
		{
			if (HG.AB(reputationRequested, handler, "You're trying to subscribe to PlayerCard.ReputationRequestedEvent twice!"))
			{
				return;
			}
			reputationRequested += handler;
			lifetime.BJ(delegate
			{
				SN(handler);
			});
		}

		public void EO()
		{
			// This is the same colour FO gives names whose length is at or above JPB.VB.CB.
			nameLabel.NR = XJ.FB(4f, 181f, 255f, 255f);
		}

		public void ON(Action handler)
		{
			nameChanged -= handler;
		}

		public void QN(Action handler)
		{
			prestigeRequested -= handler;
		}

		public void SN(Action handler)
		{
			reputationRequested -= handler;
		}

		public void FO(string name, Color? color = default(Color?))
		{
			// When JK.CB accepts the name, only the label text changes. The model, label style,
			// button size and colour keep their previous values.
			if (JK.CB(name))
			{
				nameLabel.PR = name;
				return;
			}
			model.set_SB(name);
			nameLabel.OR = model.get_TB();
			nameLabel.PR = name;
			// The button width is read from the model's UB after set_SB stores the new name.
			nameButton.YL = new Vector3(model.get_UB(), (float)WG.BB(WG.BB(67f)));
			if (color.HasValue)
			{
				nameLabel.NR = color.Value;
				return;
			}
			// Without an explicit colour, the length decides. With JPB.VB.CB at 6, "Alex" (4) gets
			// the second colour and "Alexandra" (9) the first.
			nameLabel.NR = ((name.Length >= JPB.VB.CB) ? XJ.FB(4f, 181f, 255f, 255f) : XJ.FB(182f, 18f, 0f, 255f));
		}

		private void AttachCardSprites(QD parent)
		{
			RK.DB(parent, atlas, "playerCard/playerCardFront");
			RK.DB(parent, atlas, "playerCard/redCard");
			RK.DB(parent, atlas, "playerCard/yellowCard");
			QD badge = RK.HB(parent, "playerCard/badge");
			RK.DB(badge, atlas.VB);
			KK.CB(badge, 0f);
			QD picture = RK.HB(parent, "playerCard/picture");
			// The picture uses the portrait's atlas, so CreateAvatar must run before this method.
			RK.DB(picture, portrait.IB.VB);
			KK.CB(picture, -0.6f);
			KK.NB(picture, 1.004f);
			redCard = RK.HB(parent, "playerCard/redCard");
			yellowCard = RK.HB(parent, "playerCard/yellowCard");
		}

		private void CreateAvatar()
		{
			figure = KMD.LR(model.get_PB(), model.get_RB(), "Kuto for " + base.TL);
			portrait = QMD.HB(model.get_BC());
			// Mode DB selects OMD.MB, and every other mode selects OMD.NB.
			avatar = ((model.get_OB() == AZB.DB) ? OMD.MB(figure, portrait) : OMD.NB(figure, portrait));
		}

		private void CreateLevelTexts(out XD style)
		{
			// The style is returned through out so that CreatePrestigeField and
			// CreateReputationField share it.
			style = XQ.AO.JB(26, 0.5f, Color.black);
			FDF.AB(this, texts.DB.LB, UG.CB(new UG(-68f, 60f)), style, 2, TextAnchor.UpperCenter, TextAlignment.Left, 5f, null, 1f, null, null, default(BoundingMode), "LevelTitle");
			FDF.AB(this, model.DC(texts).LB, UG.CB(new UG(63f, 60f)), style, 2, TextAnchor.UpperCenter, TextAlignment.Right, 7f, null, 1f, null, null, default(BoundingMode), "LevelBody");
			FDF.AB(this, texts.FB.LB, UG.CB(new UG(-68f, 99f)), style, 2, TextAnchor.UpperCenter, TextAlignment.Left, 5f, null, 1f, null, null, default(BoundingMode), "RatingTitle");
		}

		private void CreateNameField()
		{
			nameLabel = FDF.AB(this, model.get_SB(), UG.CB(new UG(14f, -272f)), model.get_TB(), 4, TextAnchor.UpperCenter, null, 11f, null, 1f, null, null, default(BoundingMode), "PlayerName");
			nameButton = FDF.FB(this, OnNameClicked, UG.CB(new UG(13f, -228f)), new YK(model.get_UB(), (float)WG.BB(WG.BB(70f))), null, 2f, "PlayerName ClickableButton");
		}

		private void CreatePrestigeField(XD style)
		{
			prestigeLabel = FDF.AB(this, model.get_WB(), UG.CB(new UG(-76f, 222f)), style, 2, TextAnchor.MiddleCenter, TextAlignment.Center, 5f, null, 1f, null, null, default(BoundingMode), "PrestigePoints");
			prestigeButton = FDF.FB(this, OnPrestigeClicked, UG.CB(new UG(-77f, 187f)), EI.CB(new EI(107f, 94f)), null, 2f, "PrestigeClickableButton");
		}

		private void CreateReputationField(XD style)
		{
			reputationLabel = FDF.AB(this, model.get_YB(), UG.CB(new UG(101f, 222f)), style, 2, TextAnchor.MiddleCenter, TextAlignment.Center, 5f, null, 1f, null, null, default(BoundingMode), "ReputationPoints");
			reputationButton = FDF.FB(this, OnReputationClicked, UG.CB(new UG(100f, 187f)), EI.CB(new EI(107f, 94f)), null, 2f, "ReputationClickableButton");
		}

		private void OnWarningChanged(NAB warning)
		{
			NAB state = warning;
			// WB calls WN and VB calls XN. Any other warning value returns and leaves both card
			// sprites as they are.
			if (state == NAB.WB)
			{
				WN();
			}
			else
			{
				if (state != NAB.VB)
				{
					return;
				}
				XN();
			}
		}

		private void HideBackSide(QD parent)
		{
			RK.HB(parent, "playerCard/playerCardBack").KM(0f);
			RK.HB(parent, "matchmaker").KM(0f);
			RK.HB(parent, "gloss").KM(0f);
			// DO applies KM to both card sprites, so redCard and yellowCard must already be set.
			DO();
		}

		/// <summary>
		/// These handlers invoke their events only when a subscriber is present; otherwise a click
		/// does nothing.
		/// </summary>
		private void OnNameClicked()
		{
			nameChanged?.Invoke();
		}

		private void OnPrestigeClicked()
		{
			prestigeRequested?.Invoke();
		}

		private void OnReputationClicked()
		{
			reputationRequested?.Invoke();
		}

		private void SetCardDepths()
		{
			yellowCard.BM = 4.1f;
			// Red gets a slightly higher BM than yellow, which fixes the order between the two
			// sprites.
			redCard.BM = 4.2f;
		}
	}
}
