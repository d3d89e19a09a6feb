/*
 * Lays out the rows of an event appointment: arena, event type, game style and special guest. Each
 * Add method places an icon at x 222 and a value label to its right, using positions converted by
 * UG.CB and the shared material. The value columns start at x 442, except the special guest value,
 * which starts at 478 and uses the RC font. The y values (guest 184, arena 238, event type 266,
 * game style 297) fix the order on screen. BB reads the four strings from the stored appointment.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using Toolbox;
	using UnityEngine;
	using global::Dalvitro.Unity.TTT.DTO;
	using global::Dalvitro.Unity.TTT.Data.Appointments;

	public sealed class UQC : EQC
	{
		private readonly XOC AB;

		public UQC(XOC appointment)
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
				UG.CB(new UG(442.0f, 234.0f)),
				3.0f,
				null,
				TextAnchor.UpperLeft,
				TextAlignment.Left,
				10.0f);
		}

		private static void AddEventType(QD parent, Material material, string value)
		{
			YL.LR(
				material,
				HR.HB,
				BM.FB,
				"EventType",
				UG.CB(new UG(222.0f, 266.0f)),
				null,
				3.0f,
				parent);

			VD.LR(
				"EventTypeValue",
				value,
				XQ.AO.MC,
				null,
				parent,
				UG.CB(new UG(442.0f, 266.0f)),
				3.0f,
				null,
				TextAnchor.UpperLeft,
				TextAlignment.Left,
				10.0f);
		}

		private static void AddGameStyle(QD parent, Material material, string value)
		{
			YL.LR(
				material,
				HR.JB,
				BM.FB,
				"GameStyle",
				UG.CB(new UG(222.0f, 297.0f)),
				null,
				3.0f,
				parent);

			VD.LR(
				"GameStyleValue",
				value,
				XQ.AO.MC,
				null,
				parent,
				UG.CB(new UG(442.0f, 295.0f)),
				3.0f,
				null,
				TextAnchor.UpperLeft,
				TextAlignment.Left,
				10.0f);
		}

		private static void AddSpecialGuest(QD parent, Material material, string value)
		{
			YL.LR(
				material,
				HR.SB,
				BM.FB,
				"SpecialGuest",
				UG.CB(new UG(222.0f, 184.0f)),
				null,
				3.0f,
				parent);

			VD.LR(
				"SpecialGuestValue",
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

		/// <summary>
		/// Every call adds new objects to the parent instead of updating existing ones.
		/// </summary>
		public void BB(QD a, Material b)
		{
			AddArena(a, b, this.AB.FB);
			AddEventType(a, b, this.AB.GB);
			AddGameStyle(a, b, this.AB.HB);
			AddSpecialGuest(a, b, this.AB.JB);
		}
	}
}
