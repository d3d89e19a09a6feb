/*
 * Packages a BCC score as a QQE item backed by CRE. The private constructor leaves XB as the only
 * builder, and NB is set after LB runs.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime;

public sealed class DRE : QQE
{
	private DRE(NOC entry, LXE texts)
	{
		RB = texts.MB.IB;
		SB = MG.CB(new MG(204f, 105f));
		MB = new CRE(entry, texts);
	}

	public static DRE XB(BCC score, LXE texts)
	{
		DRE item = new DRE(new NOC
		{
			DB = LAD.NC(score.WB).DD,
			EB = score.GC,
			FB = score.HC
		}, texts);
		LB(score, item);
		item.NB = score.FC;
		return item;
	}
}
