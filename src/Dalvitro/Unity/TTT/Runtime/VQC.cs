/*
 * Lays out the rows of a coaching-session appointment: arena, session coach and session details.
 * Each row pairs a YL.LR icon at x 222 with a VD.LR value label, placed through UG.CB. BB reads
 * the three strings from the stored appointment, and the y values (coach 184, arena 238, details
 * 264) decide the order on screen.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using Toolbox;
	using UnityEngine;
	using global::Dalvitro.Unity.TTT.DTO;
	using global::Dalvitro.Unity.TTT.Data.Appointments;

	public sealed class VQC : EQC
	{
		private readonly ZOC AB;

		public VQC(ZOC appointment)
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
				UG.CB(new UG(432.0f, 234.0f)),
				3.0f,
				null,
				TextAnchor.UpperLeft,
				TextAlignment.Left,
				10.0f);
		}

		private static void AddSessionCoach(QD parent, Material material, string value)
		{
			YL.LR(
				material,
				HR.QB,
				BM.FB,
				"SessionCoach",
				UG.CB(new UG(222.0f, 184.0f)),
				null,
				3.0f,
				parent);

			VD.LR(
				"SessionCoachValue",
				value,
				XQ.AO.RC,
				null,
				parent,
				UG.CB(new UG(478.0f, 184.0f)),
				3.0f,
				null,
				TextAnchor.UpperLeft,
				TextAlignment.Left,
				10.0f);
		}

		private static void AddSessionDetails(QD parent, Material material, string value)
		{
			YL.LR(
				material,
				HR.RB,
				BM.FB,
				"SessionDetails",
				UG.CB(new UG(222.0f, 264.0f)),
				null,
				3.0f,
				parent);

			VD.LR(
				"SessionDetailsValue",
				value,
				XQ.AO.MC,
				null,
				parent,
				UG.CB(new UG(432.0f, 264.0f)),
				3.0f,
				null,
				TextAnchor.UpperLeft,
				TextAlignment.Left,
				13.7f,
				0.8f);
		}

		public void BB(QD a, Material b)
		{
			AddArena(a, b, this.AB.EB);
			AddSessionCoach(a, b, this.AB.GB);
			AddSessionDetails(a, b, this.AB.HB);
		}
	}
}
