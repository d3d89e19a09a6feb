/*
 * Repository of 32 bat skins, each a PAB built from an index, a name, two id strings, the given
 * VS, a number and an OAB kind. The constructor also registers KB, LB and MB for QS, TS and US
 * messages through BD.AD.WC with the VC in DB. KB copies each price onto the skin whose JB equals
 * the price's EB. LB and MB call QB on the skin whose JB equals the message's ZB. Dispose disposes
 * every skin and then the VC.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class RAB : QAB, IDisposable
	{
		public static int AB;
		public static int BB = 0;

		private readonly PAB[] CB;

		private readonly VC DB;

	    private int EB;

	    public RAB(VS a)
	    {
		    DB = new VC();
			// The array size must match the entries below. Each entry's first argument equals its
			// slot, so indexing by that number returns that skin.
			PAB[] collection = new PAB[32];
		    // Slots 0 and 9 use OAB.BB with a number of 0; every other slot uses OAB.AB with a
		    // number from 1 to 10.
		    collection[0] = new PAB(0, "No skin", "TTT_BS_000", "ttt_bs_000", a, 0, PAB.OAB.BB);
		    collection[1] = new PAB(1, "Brofist", "TTT_BS_001", "ttt_bs_001", a,  2, PAB.OAB.AB);
		    collection[2] = new PAB(2, "Old Glory", "TTT_BS_002", "ttt_bs_002", a,  1, PAB.OAB.AB);
		    collection[3] = new PAB(3, "Shazzam", "TTT_BS_003", "ttt_bs_003", a,  9, PAB.OAB.AB);
		    collection[4] = new PAB(4, "Pug Life", "TTT_BS_004", "ttt_bs_004", a,  4, PAB.OAB.AB);
		    collection[5] = new PAB(5, "Cap'n Corelli's", "TTT_BS_005", "ttt_bs_005", a, 10, PAB.OAB.AB);
		    collection[6] = new PAB(6, "Back Of The Net", "TTT_BS_006", "ttt_bs_006", a,  8, PAB.OAB.AB);
		    collection[7] = new PAB(7, "Who Dat Ninja", "TTT_BS_007", "ttt_bs_007", a,  4, PAB.OAB.AB);
		    collection[8] = new PAB(8, "Blame The Controller", "TTT_BS_008", "ttt_bs_008", a,  6, PAB.OAB.AB);
		    collection[9] = new PAB(9, "Wiff Waff", "TTT_BS_009", "ttt_bs_009", a,  0, PAB.OAB.BB);
		    collection[10] = new PAB(10, "Tony Le Mesmer", "TTT_BS_010", "ttt_bs_010", a,  6, PAB.OAB.AB);
		    collection[11] = new PAB(11, "Five Stars", "TTT_BS_011", "ttt_bs_011", a,  9, PAB.OAB.AB);
		    collection[12] = new PAB(12, "Cans Of Power", "TTT_BS_012", "ttt_bs_012", a,  8, PAB.OAB.AB);
		    collection[13] = new PAB(13, "The Union", "TTT_BS_013", "ttt_bs_013", a,  2, PAB.OAB.AB);
		    collection[14] = new PAB(14, "Skull Face", "TTT_BS_014", "ttt_bs_014", a,  1, PAB.OAB.AB);
		    collection[15] = new PAB(15, "Star Power", "TTT_BS_015", "ttt_bs_015", a,  5, PAB.OAB.AB);
		    collection[16] = new PAB(16, "Le Coq Gaulois", "TTT_BS_016", "ttt_bs_016", a,  7, PAB.OAB.AB);
		    collection[17] = new PAB(17, "Web Developer", "TTT_BS_017", "ttt_bs_017", a,  9, PAB.OAB.AB);
		    collection[18] = new PAB(18, "Double Rainbow", "TTT_BS_018", "ttt_bs_018", a,  6, PAB.OAB.AB);
		    collection[19] = new PAB(19, "Bundesadler", "TTT_BS_019", "ttt_bs_019", a,  1, PAB.OAB.AB);
		    collection[20] = new PAB(20, "Lucha Libre", "TTT_BS_020", "ttt_bs_020", a,  5, PAB.OAB.AB);
		    collection[21] = new PAB(21, "Grumpy Bat", "TTT_BS_021", "ttt_bs_021", a,  3, PAB.OAB.AB);
		    collection[22] = new PAB(22, "Target This", "TTT_BS_022", "ttt_bs_022", a,  7, PAB.OAB.AB);
		    collection[23] = new PAB(23, "Rocket Racket", "TTT_BS_023", "ttt_bs_023", a, 10, PAB.OAB.AB);
		    collection[24] = new PAB(24, "Lollipoplicious", "TTT_BS_024", "ttt_bs_024", a,  3, PAB.OAB.AB);
		    collection[25] = new PAB(25, "Need A Bigger Bat", "TTT_BS_025", "ttt_bs_025", a,  2, PAB.OAB.AB);
		    collection[26] = new PAB(26, "Burn!", "TTT_BS_026", "ttt_bs_026", a,  4, PAB.OAB.AB);
		    collection[27] = new PAB(27, "The Boxer", "TTT_BS_027", "ttt_bs_027", a,  7, PAB.OAB.AB);
		    collection[28] = new PAB(28, "Oh Canada", "TTT_BS_028", "ttt_bs_028", a,  3, PAB.OAB.AB);
		    collection[29] = new PAB(29, "Evil Knight", "TTT_BS_029", "ttt_bs_029", a,  2, PAB.OAB.AB);
		    collection[30] = new PAB(30, "Ice Cream", "TTT_BS_030", "ttt_bs_030", a,  6, PAB.OAB.AB);
		    collection[31] = new PAB(31, "Santa Bat", "TTT_BS_031", "ttt_bs_031", a,  1, PAB.OAB.AB);
		    CB = collection;
		    // HB is set from the array length, so it reads 32.
		    HB = CB.Length;

		    BD.AD.WC<QS>(KB, DB);
		    BD.AD.WC<TS>(LB, DB);
		    BD.AD.WC<US>(MB, DB);
	    }

	    [System.Runtime.CompilerServices.IndexerName("GB")]
		public PAB this[ushort a]
	    {
		    // Out-of-range indexes fall back to slot 0 instead of throwing; for example, 40 gives
		    // slot 0, and ushort rules out negatives.
		    get { return a > CB.Length - 1 ? CB[0] : CB[a]; }
	    }

		public int HB
	    {
		    get { return EB; }
		    private set { EB = value; }
	    }

	    public void Dispose()
	    {
		    CB.AB<PAB>(NB);
			DB.Dispose();
	    }

	    public PAB[] IB()
	    {
		    // Array.Clone is shallow: callers get a new array but the same PAB objects.
		    return (PAB[]) CB.Clone();
	    }

		public void JB()
	    {
		    foreach (PAB b in CB)
		    {
			    b.OB();
		    }
	    }

		private void KB(QS a)
	    {
		    TL.IB("BatSkinRepo.OnPricesRetrieved  " + a.YB.Count);
		    // Each price goes to the first skin with a matching JB. Prices with no matching skin
		    // are ignored, and skins with no matching price are not touched.
		    foreach (WW price in a.YB)
		    {
				foreach (PAB b in CB)
				{
					if (b.JB != price.EB)
					{
						continue;
					}
					b.RB(price.FB, price.DB);
					break;
				}
		    }
	    }

		private void LB(TS a)
	    {
		    foreach (PAB b in CB)
		    {
				// Only the first skin with a matching JB gets QB; if none match, nothing happens.
				if (b.JB != a.ZB)
				{
					continue;
				}
			    b.QB();
			    break;
		    }
	    }

		private void MB(US a)
	    {
		    foreach (PAB b in CB)
		    {
				// Same matching as LB, for US messages.
				if (b.JB != a.ZB)
				{
					continue;
				}
			    b.QB();
				break;
		    }
	    }

		private static void NB(PAB a)
		{
			a.Dispose();
		}
	}
}
