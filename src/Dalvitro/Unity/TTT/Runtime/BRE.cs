/*
 * Packages a YBC score as a QQE item: XB copies four score fields into a MOC entry rendered by
 * ARE, then passes both to LB.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime;

public sealed class BRE : QQE
{
	public BRE(MOC entry, LXE texts)
	{
		RB = texts.LB.IB;
		SB = MG.CB(new MG(204f, 105f));
		MB = new ARE(entry, texts);
	}

	public static BRE XB(YBC score, LXE texts)
	{
		BRE item = new BRE(new MOC
		{
			EB = LAD.NC(score.WB).DD,
			FB = score.UC,
			GB = score.VC,
			HB = score.WC
		}, texts);
		LB(score, item);
		return item;
	}
}
