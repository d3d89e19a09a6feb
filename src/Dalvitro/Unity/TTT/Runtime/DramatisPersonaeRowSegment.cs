using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Presents the arena, session coach and session details of an event.
	/// </summary>
	public sealed class DramatisPersonaeRowSegment : EQC
	{
		/// <summary>
		/// The event data which defines the segment's content.
		/// </summary>
		private readonly TOC eventData;

		/// <summary>
		/// Initializes a new instance of the <see cref="Dalvitro.Unity.TTT.Runtime.DramatisPersonaeRowSegment"/> class.
		/// </summary>
		/// <param name='jEvent'>
		/// The event data.
		/// </param>
		public DramatisPersonaeRowSegment(TOC jEvent)
		{
			// The segment reads all three values from this event only when BB runs.
			eventData = jEvent;
		}

		/// <summary>
		/// Adds the arena's title and value.
		/// </summary>
		/// <param name='jParent'>
		/// The parent for the added views.
		/// </param>
		/// <param name='jMaterial'>
		/// The material for the title.
		/// </param>
		/// <param name='jValue'>
		/// The text to show as the value.
		/// </param>
		private static void AddArena(QD jParent, UnityEngine.Material jMaterial, string jValue)
		{
			string name = "Arena";
			// Titles share column x = 222, and each value sits on the same row as its title: arena
			// at y 238 for the title and 234 for the value, coach 184, details 264.
			YL.LR(jMaterial, HR.AB, BM.FB, name, UG.CB(new UG(222f, 238f)), default(global::System.Nullable<bool>), 3f, jParent, 1f, default(YM), 1f);

			string valueName = "ArenaValue";
			VD.LR(valueName, jValue, XQ.AO.MC, default(global::System.Nullable<global::UnityEngine.Color>), jParent, UG.CB(new UG(432f, 234f)), 3f, null, global::UnityEngine.TextAnchor.UpperLeft, global::UnityEngine.TextAlignment.Left, 10f, 1f, default(global::System.Nullable<float>), default(global::CCText.BoundingMode));
		}
		
		/// <summary>
		/// Adds the session coach's title and value.
		/// </summary>
		/// <param name='jParent'>
		/// The parent for the added views.
		/// </param>
		/// <param name='jMaterial'>
		/// The material for the title.
		/// </param>
		/// <param name='jValue'>
		/// The text to show as the value.
		/// </param>
		private static void AddSessionCoach(QD jParent, UnityEngine.Material jMaterial, string jValue)
		{
			string name = "SessionCoach";
			YL.LR(jMaterial, HR.QB, BM.FB, name, UG.CB(new UG(222f, 184f)), default(System.Nullable<bool>), 3f, jParent, 1f, default(YM), 1f);

			string valueName = "SessionCoachValue";
			// The coach value starts at x 478 instead of 432, so it is further from its title than
			// the other two values.
			VD.LR(valueName, jValue, XQ.AO.RC, default(System.Nullable<UnityEngine.Color>), jParent, UG.CB(new UG(478f, 184f)), 3f, null, global::UnityEngine.TextAnchor.UpperLeft, global::UnityEngine.TextAlignment.Left, 10f, 1f, default(System.Nullable<float>), default(global::CCText.BoundingMode));
		}

		/// <summary>
		/// Adds the session details' title and value.
		/// </summary>
		/// <param name='jParent'>
		/// The parent for the added views.
		/// </param>
		/// <param name='jMaterial'>
		/// The material for the title.
		/// </param>
		/// <param name='jValue'>
		/// The text to show as the value.
		/// </param>
		private static void AddSessionDetails(QD jParent, UnityEngine.Material jMaterial, string jValue)
		{
			string name = "SessionDetails";
			YL.LR(jMaterial, HR.RB, BM.FB, name, UG.CB(new UG(222f, 264f)), default(System.Nullable<bool>), 3f, jParent, 1f, default(YM), 1f);

			string valueName = "SessionDetailsValue";
			// The details text uses size 13.7 and 0.8 instead of the 10 and 1 used by the other
			// values.
			VD.LR(valueName, jValue, XQ.AO.MC, default(System.Nullable<UnityEngine.Color>), jParent, UG.CB(new UG(432f, 264f)), 3f, null, global::UnityEngine.TextAnchor.UpperLeft, global::UnityEngine.TextAlignment.Left, 13.7f, 0.8f, default(System.Nullable<float>), default(global::CCText.BoundingMode));
		}

		/// <summary>
		/// Initialises this instance.
		/// </summary>
		/// <param name='jParent'>
		/// The parent for this instance.
		/// </param>
		/// <param name='jLitMaterial'>
		/// The lit material.
		/// </param>
		public void BB(QD jParent, UnityEngine.Material jLitMaterial)
		{
			// The same lit material is used for all three titles.
			AddArena(jParent, jLitMaterial, eventData.EB);
			AddSessionCoach(jParent, jLitMaterial, eventData.GB);
			AddSessionDetails(jParent, jLitMaterial, eventData.HB);
		}
	}
}
