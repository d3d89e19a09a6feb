/*
 * GE builds a chain of UE calls: each starts from one field or TB and links it through BB, CB, EB
 * and FB to other fields and to the XLD, TLD, WLD, KLD, GLD and AMD types.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
public sealed class ALD : BU
{
	public ALD()
	{
	}

	public override void GE()
	{
		UE(this.OB).BB<XLD>(this.VB, null).FB<AMD>(TB, null);
		UE(this.VB).EB(this.KB).BB(this.GB).CB<TLD>(this.WB, null).FB<AMD>(TB, null);
		UE(this.WB).BB<WLD>(this.XB, null).FB<AMD>(TB, null);
		UE(TB).EB(this.JB).CB<KLD>(this.QB, null).FB<GLD>(this.OB, null);
		UE(this.QB).EB(this.EC);
		UE(this.XB).EB(this.CC);
	}
}
}
