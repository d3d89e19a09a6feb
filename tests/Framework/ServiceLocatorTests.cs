/*
 * Checks that the locator built from InMemoryRegistrations hands out one FakeLocalStore through
 * both SL.Get and SL.Resolver, a LicenceChecker for ILicenceChecker, a new IKeyboard on each
 * request and null for IDataStore.
 */
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Android.Play.Licensing;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces;
using Tests.Career;
using Xunit;

namespace Tests.Framework
{
	[Collection("Game services")]
	public class ServiceLocatorTests
	{
		[Fact]
		public void TheLocatorKeepsOneOfEachRegisteredServiceAndBuildsTheOthersOnEachRequest()
		{
			SL.Initialise(() => new InMemoryRegistrations());

			var store = SL.Get<ILocalStore>();
			Assert.IsType<FakeLocalStore>(store);
			Assert.Same(store, SL.Resolver.Get<ILocalStore>());
			Assert.IsType<LicenceChecker>(SL.Get<ILicenceChecker>());

			var keyboard = SL.Get<IKeyboard>();
			Assert.NotNull(keyboard);
			Assert.NotSame(keyboard, SL.Get<IKeyboard>());
			Assert.Null(SL.Get<IDataStore>());
		}
	}
}
