/*
 * Replaces the base Android service registrations with Play-specific implementations. These cover
 * licensing, the store, configuration, communications, the news browser and ribbons.
 */
using System.Linq;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Android.AdjustPurchase;
using Dalvitro.Unity.TTT.Android.Play.Commons;
using Dalvitro.Unity.TTT.Android.Play.Licensing;
using Dalvitro.Unity.TTT.Android.Play.Store;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;


namespace Dalvitro.Unity.TTT.Android.Play
{
	public class ServiceRegistrations : Android.ServiceRegistrations
	{
		private readonly IPlayMarketAdapter marketAdapter;

		public ServiceRegistrations(IScreenFactory screenFactory) : base(screenFactory)
		{
			// The market adapter is created once, here. Singleton_IMarketAdapter then hands out
			// this same instance.
			marketAdapter = new MarketAdapter();
		}

		protected override IUnlicensedMessageScreen Create_IUnlicensedMessageScreen(IResolver r)
		{
			return new UnlicensedMessageScreen();
		}

		protected override ICommunicationsAdapter Singleton_ICommunicationsAdapter()
		{
			return new CommunicationsAdapter();
		}

		protected override IPointOfSale Singleton_IPointOfSale(IResolver r)
		{
			// The native store adapter is initialised with every purchasable product id from the
			// resolver. The view factory is taken from SL, not from the screenFactory passed to
			// the constructor.
			return new PointOfSale(
				new PointOfSaleAdapter(GetPurchasableProductIds(r).ToArray()),
				SL.Get<IScreenFactory>(),
				new AdjustPurchaseAdapterAndroid());
		}

		protected override IConfiguration Singleton_IConfiguration()
		{
			return new Configuration();
		}

		protected override ILicenceChecker Singleton_ILicenceChecker()
		{
			return new LicenceChecker(new LicenceCheckerAdapter());
		}

		protected override IMarketAdapter Singleton_IMarketAdapter()
		{
			return marketAdapter;
		}

		protected override INewsBrowserAdapter Singleton_INewsBrowserAdapter()
		{
			return new NewsBrowserAdapter();
		}

		protected override IRibbonFactory Singleton_IDartsOfFuryButtonFactory(IResolver r)
		{
			return new RibbonFactory();
		}
	}
}
