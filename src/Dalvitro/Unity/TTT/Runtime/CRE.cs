/*
 * Renders a two-caption score block: a formatted heading, name and score captions, and two entry
 * values aligned at an offset derived from the wider caption.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime;

public sealed class CRE : XOC
{
	private readonly NOC _entry;

	private readonly LXE _texts;

	public CRE(NOC entry, LXE texts)
	{
		_entry = entry;
		_texts = texts;
	}

	public void CB(OD parent, Material material)
	{
		string s = XJ.BB("{0} {1}", _texts.GB.IB, _entry.EB);
		JQE.NB(s, parent);
		DBC nameLabel = JQE.AB(_texts.AB.IB, parent);
		DBC scoreLabel = JQE.KB(_texts.HB.IB, parent);
		float num = GetValueColumn(nameLabel, scoreLabel);
		JQE.BB(_entry.DB, parent, new IG(num, OG.BB(OG.BB(255f))));
		JQE.LB(_entry.FB, parent, new IG(num, OG.BB(OG.BB(265f))));
	}

	private static float GetValueColumn(DBC first, DBC second)
	{
		// With GM 12 and widths 70 and 95, the offset is 12 + 95 plus the padding.
		return ((QD)first).GM + Math.Max(first.CN.DB, second.CN.DB) + (float)NG.BB(NG.BB(20f));
	}
}
