/*
 * Supplies the platform implementations for this build by overriding the factory methods of TPD.
 * One ZQD connection and one VRD are created up front and shared. The metagame service is built
 * from both, the VRD is returned as the store linker, and the connection is cast to LPD for XB and
 * YB. NC builds the store adapter from the catalogue.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class XRD : TPD
	{
		private readonly VU metagameService;

		private readonly YQD metagameConnection;

		private readonly URD storeLinker;

		public XRD(OZ platform)
			: base(platform)
		{
			metagameConnection = new ZQD();
			storeLinker = new VRD();
			metagameService = new XQD(metagameConnection, storeLinker);
		}

		protected override VT OB(KD context)
		{
			return new ARD();
		}

		protected override GU PB(KD context)
		{
			return new BRD();
		}

		protected override AV QB(KD context)
		{
			return new LRD(context.CB<VU>());
		}

		protected override OT RB(KD context)
		{
			return new MRD();
		}

		protected override SZ VB(KD context)
		{
			return new TRD();
		}

		protected override IEnumerable<LD> MB(KD context)
		{
			// Registers the shared metagame service under the RQD type.
			yield return new AGB(typeof(RQD), metagameService);
		}

		protected override MU XB()
		{
			// The cast throws InvalidCastException if the connection is not an LPD.
			return new OPD((LPD)metagameConnection);
		}

		protected override BU YB()
		{
			return new PPD((LPD)metagameConnection);
		}

		protected override DU AC()
		{
			return new IPD();
		}

		protected override OV NC(KD context)
		{
			QAB catalogue = context.CB<QAB>();
			// Only catalogue items whose NB equals PAB.OAB.OB go to the store, and each is
			// identified by its JB.
			string[] productIds = catalogue.IB().Where(IsStoreProduct).Select(GetProductId).ToArray();
			ASD adapter = new ASD(productIds);
			return new YRD(adapter, OD.DB<OZ>());
		}

		protected override EU BC()
		{
			return new QQD();
		}

		protected override VU EC()
		{
			return metagameService;
		}

		protected override CV GC()
		{
			return new PRD(new RRD());
		}

		protected override EV IC()
		{
			return storeLinker;
		}

		private static bool IsStoreProduct(PAB product)
		{
			return product.NB == PAB.OAB.OB;
		}

		private static string GetProductId(PAB product)
		{
			return product.JB;
		}
	}
}
