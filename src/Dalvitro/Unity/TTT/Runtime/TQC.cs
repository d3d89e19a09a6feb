/*
 * Lays out the four rows of one appointment kind on a parent: arena, entry stake, challenger and
 * challenge. Each Add method places an icon through YL.LR at x 222 and a value label through VD.LR
 * to its right, and both positions are converted with UG.CB. BB fills the rows from the stored
 * appointment's fields. The y coordinates (challenger 186, arena 238, stake 266, challenge 296)
 * set the order on screen, not the call order.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using Toolbox;
	using UnityEngine;
	using global::Dalvitro.Unity.TTT.Data.Appointments;

	public sealed class TQC : EQC
	{
		/// <summary>
		/// The appointment is stored at construction and read only when BB builds the rows.
		/// </summary>
		private readonly VOC AB;

		public TQC(VOC appointment)
		{
			this.AB = appointment;
		}

		private static void AddArena(QD parent, Material material, string value)
		{
			YL.LR(
				material,
				HR.AB,
				BM.FB,
				"Arena",
				UG.CB(new UG(222.0f, 238.0f)),
				null,
				3.0f,
				parent);

			VD.LR(
				"ArenaValue",
				value,
				XQ.AO.MC,
				null,
				parent,
				UG.CB(new UG(410.0f, 234.0f)),
				3.0f,
				null,
				TextAnchor.UpperLeft,
				TextAlignment.Left,
				10.0f);
		}

		private static void AddChallenge(QD parent, Material material, string value)
		{
			YL.LR(
				material,
				HR.CB,
				BM.FB,
				"Challenge",
				UG.CB(new UG(222.0f, 296.0f)),
				null,
				3.0f,
				parent);

			VD.LR(
				"ChallengeValue",
				value,
				XQ.AO.MC,
				null,
				parent,
				UG.CB(new UG(410.0f, 298.0f)),
				3.0f,
				null,
				TextAnchor.UpperLeft,
				TextAlignment.Left,
				10.0f);
		}

		private static void AddChallenger(QD parent, Material material, string value)
		{
			YL.LR(
				material,
				HR.DB,
				BM.FB,
				"Challenger",
				UG.CB(new UG(222.0f, 186.0f)),
				null,
				3.0f,
				parent);

			// Unlike the other rows, the challenger value uses the RC font and starts at x 430
			// instead of 410.
			VD.LR(
				"ChallengerValue",
				value,
				XQ.AO.RC,
				null,
				parent,
				UG.CB(new UG(430.0f, 184.0f)),
				3.0f,
				null,
				TextAnchor.UpperLeft,
				TextAlignment.Left,
				10.0f);
		}

		private static void AddEntryStake(QD parent, Material material, string value)
		{
			YL.LR(
				material,
				HR.GB,
				BM.FB,
				"EntryStake",
				UG.CB(new UG(222.0f, 266.0f)),
				null,
				3.0f,
				parent);

			VD.LR(
				"EntryStakeValue",
				value,
				XQ.AO.MC,
				null,
				parent,
				UG.CB(new UG(410.0f, 266.0f)),
				3.0f,
				null,
				TextAnchor.UpperLeft,
				TextAlignment.Left,
				10.0f);
		}

		/// <summary>
		/// Each call creates new objects, so calling BB twice on one parent duplicates every row.
		/// </summary>
		public void BB(QD a, Material b)
		{
			AddArena(a, b, this.AB.EB);
			AddEntryStake(a, b, this.AB.HB);
			AddChallenger(a, b, this.AB.GB);
			AddChallenge(a, b, this.AB.FB);
		}
	}
}
