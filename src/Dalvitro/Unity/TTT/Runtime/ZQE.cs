/*
 * Packages an XBC score as a QQE item backed by YQQ, building its LOC entry from three score
 * fields before calling LB.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime;

public sealed class ZQE : QQE
{
	public ZQE(LOC entry, LXE texts)
	{
		RB = texts.JB.IB;
		SB = MG.CB(new MG(204f, 105f));
		MB = new YQQ(entry, texts);
	}

	public static ZQE XB(XBC score, LXE texts)
	{
		ZQE item = new ZQE(new LOC
		{
			DB = LAD.NC(score.WB).DD,
			EB = score.RC,
			FB = RRB.ID(score.SC).PC
		}, texts);
		LB(score, item);
		return item;
	}
}
