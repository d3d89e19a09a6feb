/*
 * Builds a score block under a parent. It makes a formatted heading and three caption labels, then
 * places three entry values at one shared column offset computed from the captions.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime;

public sealed class ARE : XOC
{
	private readonly MOC _entry;

	private readonly LXE _texts;

	public ARE(MOC entry, LXE texts)
	{
		_entry = entry;
		_texts = texts;
	}

	public void CB(OD parent, Material material)
	{
		string s = VWF.CB("{0} {1}", _texts.IB.IB, _entry.HB);
		JQE.NB(s, parent);
		DBC nameLabel = JQE.AB(_texts.AB.IB, parent);
		DBC goldLabel = JQE.GB(_texts.DB.IB, parent);
		DBC silverLabel = JQE.IB(_texts.EB.IB, parent);
		float num = GetValueColumn(nameLabel, goldLabel, silverLabel);
		JQE.BB(_entry.EB, parent, new IG(num, OG.BB(OG.BB(255f))));
		JQE.HB(_entry.FB, parent, num);
		JQE.JB(_entry.GB, parent, new IG(num, OG.BB(OG.BB(296f))));
	}

	private static float GetValueColumn(DBC first, DBC second, DBC third)
	{
		// The offset is the first label's GM plus the widest CN.DB plus padding. For example, GM
		// 10 with widths 50, 80 and 60 gives 90 before the padding.
		return ((QD)first).GM + Math.Max(first.CN.DB, Math.Max(second.CN.DB, third.CN.DB)) + (float)NG.BB(NG.BB(20f));
	}
}
