/*
 * Builds a panel in a new container under the given parent, with two player cards, several text
 * labels and two icons, all filled from the VYE props. StartState has to run first because every
 * builder here draws into container. FinalizeState then creates titleLabel and attaches the
 * completion action to it, and Enter and PlayOutro depend on that label. Two subscriptions keep
 * p1Card and p2Card updated from NS and OS events until Exit disposes them along with both cards.
 */
namespace A
{
	using Dalvitro.Unity.TTT.Runtime;
	using System;

	public sealed class IdolOfCamelotProcessEffect : FWE
	{
		private readonly VYE clProps;
		private readonly Action evtOnAnimationComplete;
		private readonly ASE idolOfCamelot;

		/// <summary>
		/// Owns both event subscriptions made in the constructor, and disposing it in Exit ends
		/// them.
		/// </summary>
		private readonly VC disposer;

		private YL titleLabel;
		private KZ p1Card;
		private KZ p2Card;
		private EZB container;

		public IdolOfCamelotProcessEffect(VYE props, Action onAnimationComplete, ASE owner)
		{
			clProps = props;
			evtOnAnimationComplete = onAnimationComplete;
			idolOfCamelot = owner;
			disposer = new VC();

			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<NS>(OnCounterInEvent, disposer);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<OS>(OnEffectMessage, disposer);
		}

		public void StartState(QD parent, SM wireframe)
		{
			container = FDF.KB(parent, (float)WG.BB(WG.BB(220f)), false, 10, 13, UG.CB(new UG(273f, 125f)), 2f, null, null, "TimeOut");

			var xPosition = -(float)VG.BB(VG.BB(88f));
			var yPosition = -5f;
			// The yPosition values here (-5 and 4) are passed as MetallicCard's angle parameter,
			// so they reach KK.SB rather than the card's position.
			p1Card = MetallicCard("P1PlayerCard", clProps.IB, xPosition, yPosition, AZB.Port);

			xPosition = (float)VG.BB(VG.BB(425f));
			yPosition = 4f;
			p2Card = MetallicCard("P2PlayerCard", clProps.KB, xPosition, yPosition, AZB.Land);

			TurnOutContainer(clProps.HB);

			FDF.IB(
				container,
				clProps.NB.DB,
				2f,
				UG.CB(new UG(176f, 78f)),
				Dalvitro.Unity.TTT.Runtime.XQ.AO.WN.QC(clProps.NB.CB),
				YM.MiddleCenter,
				"Points");

			TurnInContainer(wireframe);

			// Sets p1Card's starting YN value from the props, and after this only the NS handler
			// changes it.
			p1Card.YN(clProps.OB);
		}

		public void FinalizeState(QD parent, SM wireframe, QG originalPoint)
		{
			titleLabel = YL.LR(
				wireframe.VB,
				IR.AC,
				(WJ)null,
				"TimeOut",
				QG.MB(originalPoint, UG.CB(new UG(18f, 9f))),
				default(bool?),
				2f,
				parent,
				1f,
				YM.UpperLeft,
				1f);

			JI.JB(titleLabel, evtOnAnimationComplete);
		}

		public void Enter()
		{
			titleLabel.IS = IR.AC;
			container.KM(0f);
		}

		public void SendMessages()
		{
			// Needs the cards created by StartState and passes their TN values to clProps.PB, P1
			// first.
			clProps.PB(p1Card.TN, p2Card.TN);
		}

		public void Exit()
		{
			// The subscriptions end before the cards are disposed, so no later NS or OS event
			// reaches those cards through this object.
			disposer.Dispose();
			p1Card.Dispose();
			p2Card.Dispose();
		}

		public void PlayOutro()
		{
			titleLabel.IS = IR.BC;
			container.LM(0f);
		}

		public void Cleanup()
		{
			SLD.KB(idolOfCamelot.AB.LB, default(float?));
		}

		private void TurnOutContainer(VYE.TYE turnOut)
		{
			RND gamesLabel = FDF.IB(
				container,
				turnOut.HB,
				2f,
				UG.CB(new UG(176f, 160f)),
				XQ.AO.WN.QC(turnOut.EB),
				YM.MiddleCenter,
				"Games");
			// Scales the Games label's YL by 0.8 after it is created, so for example 10 becomes 8.
			gamesLabel.YL *= 0.8f;
			FDF.IB(
				container,
				"(",
				2f,
				UG.CB(turnOut.FB),
				XQ.AO.WN.QC(turnOut.EB),
				YM.MiddleRight,
				"LeftParenthesis");
			FDF.IB(
				container,
				")",
				2f,
				UG.CB(turnOut.GB),
				XQ.AO.WN.QC(turnOut.EB),
				YM.MiddleLeft,
				"RightParenthesis");
		}

		/// <summary>
		/// Creates a card in container at the given x with a fixed y, scales it to 0.76 on both
		/// axes and passes angle to KK.SB, so container must already exist.
		/// </summary>
		private KZ MetallicCard(string sID, BZB zCard, float position, float angle, AZB side)
		{
			KZ card;
			card = YBF.LR(
				zCard,
				sID,
				new QG(position, (float)WG.BB(WG.BB(218f))),
				container,
				2f,
				side);
			KK.LB(card, 0.76f, 0.76f, 1f);
			KK.SB(card, angle);
			return card;
		}

		/// <summary>
		/// Adds two icons at x 121 and 231, with text from clProps.JB and clProps.LB below them at
		/// x 131 and 231, both on row 330 and in the same black 0.5 style.
		/// </summary>
		private void TurnInContainer(SM wireframe)
		{
			FDF.LB(
				container,
				IR.RB,
				wireframe.VB,
				2f,
				UG.CB(new UG(121f, 243f)),
				"P1TimeOutsRemaining Icon");
			FDF.LB(
				container,
				IR.RB,
				wireframe.VB,
				2f,
				UG.CB(new UG(231f, 243f)),
				"P2TimeOutsRemaining Icon");
			FDF.OB(
				container,
				clProps.JB,
				UG.CB(new UG(131f, 330f)),
				XQ.AO.TB(0.5f, UnityEngine.Color.black),
				2,
				UnityEngine.TextAnchor.UpperCenter,
				default(UnityEngine.TextAlignment?),
				9f,
				default(UnityEngine.Color?),
				1f,
				default(float?),
				null,
				default(global::CCText.BoundingMode),
				"Text");
			FDF.OB(
				container,
				clProps.LB,
				UG.CB(new UG(231f, 330f)),
				XQ.AO.TB(0.5f, UnityEngine.Color.black),
				2,
				UnityEngine.TextAnchor.UpperCenter,
				default(UnityEngine.TextAlignment?),
				9f,
				default(UnityEngine.Color?),
				1f,
				default(float?),
				null,
				default(global::CCText.BoundingMode),
				"Text");
		}

		private void OnCounterInEvent(NS evt)
		{
			p1Card.YN(evt.XB);
		}

		private void OnEffectMessage(OS evt)
		{
			p2Card.YN(evt.XB);
		}
	}
}
