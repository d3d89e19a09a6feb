/*
 * Holds per-card-type layout values and splits a card's named children into two lists. The
 * constructor reads the type from `heb.PB` and sets size, two float values and a position for four
 * types; `AIB.AB` leaves every property at its default. `OB` creates both `NB` and `KB`, so it
 * must run before either list is read, as `QRF` does.
 */
using System.Collections.Generic;
using UnityEngine;
using Dalvitro.Unity.TTT.Multiplayer;



namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// An aesthetical decorator for `KRF.AB`, that defines stylistic properties such as position and tilt for each card type.
	/// </summary>
	public sealed class MRF
	{
		public IG HB { get; private set; }

		public float IB { get; private set; }

		public AIB JB { get; private set; }

		public List<OD> KB { get; private set; }

		public MG LB { get; private set; }

		public float MB { get; private set; }

		public List<OD> NB { get; private set; }


		public MRF(HEB heb)
		{
			JB = heb.PB;

			switch (JB)
			{
				case AIB.AB:
				{
					break;
				}
				case AIB.BB:
				{
					LB   = new MG(220, 313);
					MB    = -5f;
					IB    = 5f;
					HB = MG.CB(new MG(296, 50));
					break;
				}
				case AIB.CB:
				{
					LB   = new MG(228, 309);
					MB    = -2.5f;
					IB    = 3f;
					HB = MG.CB(new MG(278, 60));
					break;
				}
				case AIB.DB:
				{
					LB   = new MG(237, 305);
					MB    = 0f;
					IB    = 0f;
					HB = MG.CB(new MG(256, 74));
					break;
				}
				case AIB.EB:
				{
					LB   = new MG(246, 303);
					MB    = 2.5f;
					IB    = -2f;
					HB = MG.CB(new MG(240, 80));
					break;
				}
			}
		}


		public void OB(OD od)
		{
			var siblingLabels = new[] { "club", "national", "international", "worldChamp" };
			var mirrored = false;
			
			NB = new List<OD>();
			KB = new List<OD>();

			foreach (var s in siblingLabels)
			{
				var key = s.ToLower();
				// The key is the lowercased part of the type's name before "Card"; the labels are
				// lowercased too, so "worldChamp" is compared as "worldchamp".
				var i = JB.ToString().IndexOf("Card", System.StringComparison.Ordinal);
				var s0 = JB.ToString().Remove(i).ToLower();
				
				// Labels before the match go to `NB`; the match and every later label go to `KB`.
				// If the key were "national", "club" lands in `NB` and the other three in `KB`.
				// With no match, all four go to `NB` and `KB` stays empty.
				if (!mirrored && s0 != key)
				{
					NB.Add(od.HB(s));
					continue;
				}

				mirrored = true;
				KB.Add(od.HB(s));
			}
		}

	}
}
