/*
 * Renders a heading formatted from a text and the entry's FB, then two captions. The entry's DB
 * and EB values follow at one offset derived from the wider caption.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime;

public sealed class YQQ : XOC
{
	private readonly LOC _entry;

	private readonly LXE _texts;

	public YQQ(LOC entry, LXE texts)
	{
		_entry = entry;
		_texts = texts;
	}

	public void CB(OD parent, Material material)
	{
		string s = XJ.BB("{0} {1}", _texts.CB.IB, _entry.FB);
		JQE.NB(s, parent);
		DBC nameLabel = JQE.AB(_texts.AB.IB, parent);
		DBC scoreLabel = JQE.EB(_texts.BB.IB, parent);
		float num = GetValueColumn(nameLabel, scoreLabel);
		JQE.BB(_entry.DB, parent, new IG(num, OG.BB(OG.BB(255f))));
		JQE.FB(_entry.EB, parent, new IG(num, OG.BB(OG.BB(268f))));
	}

	private static float GetValueColumn(DBC first, DBC second)
	{
		// GM 8 with widths 60 and 40 gives 68 plus the padding of 20 run through NG.BB.
		return ((QD)first).GM + Math.Max(first.CN.DB, second.CN.DB) + (float)NG.BB(NG.BB(20f));
	}
}
