/*
 * Supplies this runtime's services by overriding VSD factory methods, most of which build a new
 * object on each call. The constructor creates one primary store, one secondary store and a
 * combined store over both, and those three instances are shared. EC and the registration yielded
 * by MB hand out the combined store, LC hands out the secondary store, and XB and YB wrap the
 * primary store.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class EUD : RVB
	{
	}

	public sealed class IUD : HHB
	{
	}

	public sealed class LUD : VSD
	{
		private readonly FBB combinedStore;
		private readonly ZUD primaryStore;
		private readonly QVD secondaryStore;

		public LUD(AHB a) : base(a)
		{
			primaryStore = new AVD();
			secondaryStore = new RVD();
			combinedStore = new YUD(primaryStore, secondaryStore);
		}

		protected override CAB OB(ID a)
		{
			return new BVD();
		}

		protected override OAB PB(ID a)
		{
			return new CVD();
		}

		protected override KBB QB(ID a)
		{
			return new MVD(a.CB<FBB>());
		}

		protected override VZ RB(ID a)
		{
			return new NVD();
		}

		protected override HHB VB(ID a)
		{
			return new IUD();
		}

		protected override IEnumerable<JD> MB(ID a)
		{
			yield return new WOB(typeof(SUD), combinedStore);
		}

		protected override WAB XB()
		{
			// The cast requires the primary store to be an MSD and throws otherwise.
			return new PSD((MSD)primaryStore);
		}

		protected override IAB YB()
		{
			return new QSD((MSD)primaryStore);
		}

		protected override KAB AC()
		{
			return new JSD();
		}

		protected override ACB SC(ID a)
		{
			FIB catalogue = a.CB<FIB>();
			// Keeps only in-app catalogue products whose IB is not 37 and passes their JB
			// identifiers to the point of sale.
			string[] productIds = catalogue.JB()
				.Where(product => product.NB == EIB.DIB.InApp && product.IB != 37)
				.Select(product => product.JB)
				.ToArray();
			OUD pointOfSale = new OUD(productIds);
			return new MUD(pointOfSale, MD.DB<AHB>());
		}

		protected override MAB BC()
		{
			return new EUD();
		}

		protected override FBB EC()
		{
			return combinedStore;
		}

		protected override MBB IC()
		{
			return new FUD(new HUD());
		}

		protected override OBB LC()
		{
			return secondaryStore;
		}

		protected override YBB QC()
		{
			return new JUD();
		}

		protected override NLB RC(ID a)
		{
			return new OLB();
		}
	}
}
