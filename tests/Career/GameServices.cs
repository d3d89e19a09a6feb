using System.Runtime.ExceptionServices;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Android.Play.Commons.UI;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.UI.en;
using Xunit;

namespace Tests.Career
{
	// The registrations the Play entry points hand to the service locator, with the career kept in memory.
	public sealed class InMemoryRegistrations : Dalvitro.Unity.TTT.Android.Play.ServiceRegistrations
	{
		public InMemoryRegistrations() : base(new ScreenFactory(new Translations())) { }

		protected override ILocalStore Singleton_ILocalStore()
		{
			return new FakeLocalStore();
		}
	}

	public sealed class GameServices
	{
		public GameServices()
		{
			// As the engine and the host do, an exception on another thread is logged and the run goes on: closing a
			// session's network ends its pending receive with one.
			ExceptionHandling.SetUnhandledExceptionHandler(e => { UnityEngine.Debug.LogException(e); return true; });
			SL.Initialise(() => new InMemoryRegistrations());
			Settings.Initialise();
			CareerEventProvider.Initialise();
			AdWatchProvider.Initialise(SL.Get<IRemoteConfigAdapter>());
		}
	}

	public static class GameLoop
	{
		// Runs the player loop for that much game time, at 60 frames a second.
		public static void Run(float seconds)
		{
			for (int frame = 0; frame < System.Math.Round(seconds * 60); frame++)
			{
				UnityEngine.PlayerLoop.RunFrame(1f / 60f);
			}
		}
	}

	[CollectionDefinition("Game services")]
	public sealed class GameServicesCollection : ICollectionFixture<GameServices> { }
}
