/*
 * Supplies the app's services as two parts. The first is a lazily enumerated list of singleton
 * registrations, each pairing an interface type with one object built by a factory method. The
 * second is a type switch that builds objects on request for a few other types. Subclasses must
 * fill in the abstract factories, may override the virtual ones, and cannot change the private
 * ones. Several factories fetch other services through SL.Get, so the order in RegisterSingletons
 * places each such dependency before the factory that asks for it. A static helper collects store
 * ids from the bat skin and boost repositories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Firebase.RemoteConfig;
using Dalvitro.Unity.Assets;
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Adjust;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Devices;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.GameServices;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Models.Repositories;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.RemoteConfig;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.Services;
using Dalvitro.Unity.TTT.Services.Adjust;
using Dalvitro.Unity.TTT.Services.Adverts;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT
{
    /// <summary>
    /// Abstract because eight members have no default here and must come from a subclass: the
    /// keyboard, advert service, communications adapter, configuration, device provider, general
    /// bridge, memory controller and native texture loader.
    /// </summary>
    public abstract class ServiceRegistrations : IRegisterServices
    {
        /// <summary>
        /// Set once at construction and returned unchanged by the default Singleton_IScreenFactory,
        /// so the IScreenFactory registration hands out this same object.
        /// </summary>
        private readonly IScreenFactory screenFactory;

        protected ServiceRegistrations(IScreenFactory screenFactory)
        {
            this.screenFactory = screenFactory;
        }

        /// <summary>
        /// The key is typeof(T), the compile-time type inferred from the factory's declared return
        /// type, not the runtime type of the instance. For example, Singleton_IAdjust returns
        /// IAdjustAdapter, so its object is registered under IAdjustAdapter, and
        /// Singleton_IDartsOfFuryButtonFactory registers under IRibbonFactory.
        /// </summary>
        private static IServiceRegistration Register<T>(T instance)
        {
            return new ServiceRegistration(typeof (T), instance);
        }

        /// <summary>
        /// This is an iterator, so nothing runs when it is called, and each factory method runs
        /// only when the caller advances to its entry. Subclass entries from
        /// RegisterCustomSingletons are produced first, then the fixed list below.
        /// </summary>
        public IEnumerable<IServiceRegistration> RegisterSingletons(IResolver r)
        {
            foreach (var registration in RegisterCustomSingletons(r))
            {
                yield return registration;
            }

            yield return Register(Singleton_IFirebaseInitialiser());
            yield return Register(Singleton_IFlagRepo());
            yield return Register(Singleton_IMetaAdapter());
            yield return Register(Singleton_IConfiguration());
            yield return Register(Singleton_IDeviceProvider());
            // The salt provider is yielded before the local store because Singleton_ILocalStore
            // asks SL.Get for IDatumSaltProvider. The store in turn comes before the bat skin
            // repo, whose factory asks for ILocalStore.
            yield return Register(Singleton_IDatumSaltProvider());
            yield return Register(Singleton_ILocalStore());
            yield return Register(Singleton_ICommunicationsAdapter());
            yield return Register(Singleton_IRemoteConfigAdapter());                        
            // IAdjustAdapter is yielded just before Singleton_IAdjustService, which fetches it
            // through SL.Get.
            yield return Register(Singleton_IAdjust());
            yield return Register(Singleton_IAdjustService());
            yield return Register(Singleton_IAudioAdapter());
            yield return Register(Singleton_IBatSkinRepo());
            yield return Register(Singleton_IBoostPurchaseableRepo());
            yield return Register(Singleton_IAnalyticsAdapter());
            yield return Register(Singleton_INewsBrowserAdapter());
            // Registered under IRibbonFactory, the declared return type of this factory.
            yield return Register(Singleton_IDartsOfFuryButtonFactory(r));
            yield return Register(Singleton_IGameService());
            yield return Register(Singleton_IGeneralBridge());
            yield return Register(Singleton_ILanguageRepo());
            yield return Register(Singleton_IMainMessageProvider());
            yield return Register(Singleton_IMarketAdapter());
            yield return Register(Singleton_IMemoryController());
            yield return Register(Singleton_INativeBackListener());            
            yield return Register(Singleton_INativeTextureLoader());
            yield return Register(Singleton_ILicenceChecker());
            yield return Register(Singleton_IVoiceChatServiceFactory());
            // By default this yields the screenFactory passed to the constructor.
            yield return Register(Singleton_IScreenFactory(r));
            yield return Register(Singleton_IPointOfSale(r));
            // ISafeAreaFactory must come before ISafeAreaRetriever, because the retriever's
            // factory asks SL.Get for it.
            yield return Register(Singleton_ISafeAreaFactory());
            yield return Register(Singleton_ISafeAreaRetriever());
            yield return Register(Singleton_IGuiOverlayController());
            yield return Register(Singleton_IStartupHandler());
            yield return Register(Singleton_IReplayAdapter());
            yield return Register(Singleton_IReceiptValidatorAdapter());  
            // Registered under IReceiptValidationService, the return type of
            // Singleton_IReceiptValidatorService.
            yield return Register(Singleton_IReceiptValidatorService(r));  
            yield return Register(Singleton_IAdvertService(r));
            // Kept after both services its factory fetches: IAdvertService, yielded just above,
            // and IRemoteConfigAdapter, yielded much earlier.
            yield return Register(Singleton_IRemoteConfigAdvertBridge());
        }

        /// <summary>
        /// Compares by exact Type equality, so a subtype or any type not listed falls through to
        /// null. The ISession case also gives null unless a subclass overrides Create_ISession.
        /// </summary>
        public object CreateInstance(Type t, IResolver resolver)
        {
            if (t == typeof (IAssemblyLoader))
            {
                return Create_AssemblyLoader(resolver);
            }

            if (t == typeof (IGameServiceArcadeIcon))
            {
                return Create_IGameServiceArcadeIcon(resolver);
            }

            if (t == typeof (IGameServiceBinderIcon))
            {
                return Create_IGameServiceBinderIcon(resolver);
            }

            if (t == typeof (IGameServiceSignOutButton))
            {
                return Create_IGameServiceSignOutButton(resolver);
            }

            if (t == typeof (IGameServicesTrophiesWonIcon))
            {
                return Create_IGameServicesTrophiesWonIcon(resolver);
            }

            if (t == typeof (IKeyboard))
            {
                return Create_IKeyboard(resolver);
            }

            if (t == typeof (ILuckyDipRepo))
            {
                return Create_ILuckyDipRepo(resolver);
            }

            if (t == typeof (IUnlicensedMessageScreen))
            {
                return Create_IUnlicensedMessageScreen(resolver);
            }

            if (t == typeof(ISession))
            {
                return Create_ISession();
            }

            return null;
        }

        /// <summary>
        /// Adds no entries by default. Whatever an override yields is enumerated ahead of the fixed
        /// singletons in RegisterSingletons.
        /// </summary>
        protected virtual IEnumerable<IServiceRegistration> RegisterCustomSingletons(IResolver resolver)
        {
            yield break;
        }

        protected virtual IAssemblyLoader Create_AssemblyLoader(IResolver r)
        {
            return new AssemblyLoader();
        }

        private IGameServiceArcadeIcon Create_IGameServiceArcadeIcon(IResolver r)
        {
            return new NullGameServiceArcadeIcon();
        }

        private IGameServiceBinderIcon Create_IGameServiceBinderIcon(IResolver r)
        {
            return new NullGameServiceBinderIcon();
        }

        private IGameServiceSignOutButton Create_IGameServiceSignOutButton(IResolver r)
        {
            return new NullGameServicSignOutButton();
        }

        private IGameServicesTrophiesWonIcon Create_IGameServicesTrophiesWonIcon(IResolver r)
        {
            return new NullGameServicesTrophiesWonIcon();
        }

        /// <summary>
        /// No default exists, so each concrete subclass must supply the keyboard.
        /// </summary>
        protected abstract IKeyboard Create_IKeyboard(IResolver r);

        protected virtual ILuckyDipRepo Create_ILuckyDipRepo(IResolver r)
        {
            return new LuckyDipRepo();
        }

        /// <summary>
        /// Null by default, which CreateInstance passes back for ISession just as it does for types
        /// it does not list.
        /// </summary>
        protected virtual ISession Create_ISession()
        {
            return null;
        }

        protected virtual IUnlicensedMessageScreen Create_IUnlicensedMessageScreen(IResolver r)
        {
            return new NullUnlicensedMessageScreen();
        }

        protected virtual IAudioAdapter Singleton_IAudioAdapter()
        {
            return new NullAudioAdapter();
        }

        /// <summary>
        /// Not virtual, and it reads ILocalStore through SL.Get, which is why RegisterSingletons
        /// places ILocalStore ahead of this repo.
        /// </summary>
        protected IBatSkinRepo Singleton_IBatSkinRepo()
        {
            return new BatSkinRepo(SL.Get<ILocalStore>());
        }

        protected IBoostPurchasableRepo Singleton_IBoostPurchaseableRepo()
        {
            return new BoostPurchasableRepo();
        }

        /// <summary>
        /// No default advert service exists. The remote config advert bridge later fetches whatever
        /// this returns.
        /// </summary>
        protected abstract IAdvertService Singleton_IAdvertService(IResolver r);

        protected virtual IAdjustAdapter Singleton_IAdjust()
        {
            return new NullAdjustAdapter();
        }                

        protected virtual IAdjustService Singleton_IAdjustService()
        {
            return new AdjustService(SL.Get<IAdjustAdapter>());
        }

        protected abstract ICommunicationsAdapter Singleton_ICommunicationsAdapter();

        protected abstract IConfiguration Singleton_IConfiguration();

        protected abstract IDeviceProvider Singleton_IDeviceProvider();

        /// <summary>
        /// Builds the salt provider from Device.Current.Id. Singleton_ILocalStore later fetches
        /// this provider to create the store.
        /// </summary>
        protected virtual IDatumSaltProvider Singleton_IDatumSaltProvider()
        {
            return new CommonDatumSaltProvider(Device.Current.Id);
        }

        protected virtual IFirebaseInitialiser Singleton_IFirebaseInitialiser()
        {
            return new FirebaseInitialiser();
        }

        private IFlagRepo Singleton_IFlagRepo()
        {
            return new FlagRepo();
        }

        private IGameService Singleton_IGameService()
        {
            return new NullGameService();
        }

        protected abstract IGeneralBridge Singleton_IGeneralBridge();

        protected virtual IGuiOverlayController Singleton_IGuiOverlayController()
        {
            return new NullGuiOverlayController();
        }

        protected abstract IMemoryController Singleton_IMemoryController();

        protected virtual ILanguageRepo Singleton_ILanguageRepo()
        {
            return new LanguageRepo();
        }

        protected virtual ILicenceChecker Singleton_ILicenceChecker()
        {
            return new NullLicenceChecker();
        }

        /// <summary>
        /// The base store is created by LocalStore.CreateEncrypted from the IDatumSaltProvider
        /// fetched through SL.Get. An override that keeps this relies on the salt provider being
        /// yielded first.
        /// </summary>
        protected virtual ILocalStore Singleton_ILocalStore()
        {
            return LocalStore.CreateEncrypted(SL.Get<IDatumSaltProvider>());
        }

        protected virtual IMainMessageProvider Singleton_IMainMessageProvider()
        {
            return new MainMessageProvider();
        }

        protected virtual IMarketAdapter Singleton_IMarketAdapter()
        {
            return new NullMarketAdapter();
        }

        protected virtual IMetaAdapter Singleton_IMetaAdapter()
        {
            return new DefaultMetaAdapter();
        }

        protected abstract INativeTextureLoader Singleton_INativeTextureLoader();

        protected virtual INativeBackListener Singleton_INativeBackListener()
        {
            return new NullNativeBackListener();
        }

        protected virtual INewsBrowserAdapter Singleton_INewsBrowserAdapter()
        {
            return new NullNewsBrowserAdpater();
        }

        protected virtual IRibbonFactory Singleton_IDartsOfFuryButtonFactory(IResolver resolver)
        {
            return new NullRibbonFactory();
        }

        protected virtual IPointOfSale Singleton_IPointOfSale(IResolver r)
        {
            return new NullPointOfSale();
        }

        /// <summary>
        /// Seeds the adapter with the defaults from RemoteConfigDefaults.Create().
        /// </summary>
        protected virtual IRemoteConfigAdapter Singleton_IRemoteConfigAdapter()
        {
            return new FirebaseRemoteConfigAdapter(RemoteConfigDefaults.Create());
        }

        /// <summary>
        /// Private, so subclasses cannot replace it. The bridge is always built here from whichever
        /// IAdvertService and IRemoteConfigAdapter were registered before it.
        /// </summary>
        private IRemoteConfigAdvertBridge Singleton_IRemoteConfigAdvertBridge()
        {
            return new RemoteConfigAdvertBridge(
                SL.Get<IAdvertService>(),
                SL.Get<IRemoteConfigAdapter>());
        }

        protected virtual IReceiptValidatorAdapter Singleton_IReceiptValidatorAdapter()
        {
            return new DefaultReceiptValidatorAdapter();
        }

        /// <summary>
        /// Not virtual, and it ignores the resolver, so every subclass registers a new
        /// ReceiptValidationService.
        /// </summary>
        protected IReceiptValidationService Singleton_IReceiptValidatorService(IResolver r)
        {
            return new ReceiptValidationService();
        }

        protected virtual IReplayAdapter Singleton_IReplayAdapter()
        {
            return new NullReplayAdapter();
        }

        protected virtual ISafeAreaFactory Singleton_ISafeAreaFactory()
        {
            return new SafeAreaFactory();
        }

        protected virtual ISafeAreaRetriever Singleton_ISafeAreaRetriever()
        {
            // Wraps the ISafeAreaFactory fetched through SL.Get, which RegisterSingletons yields
            // one step earlier.
            return new SafeAreaRetriever(SL.Get<ISafeAreaFactory>());
        }

        /// <summary>
        /// Overriding this replaces the constructor-supplied factory in the IScreenFactory
        /// registration.
        /// </summary>
        protected virtual IScreenFactory Singleton_IScreenFactory(IResolver r)
        {
            return screenFactory;
        }

        protected virtual IStartupHandler Singleton_IStartupHandler()
        {
            return new NullStartupHandler();
        }

        protected virtual IAnalyticsAdapter Singleton_IAnalyticsAdapter()
        {
            return new FirebaseAnalyticsAdapter();
        }

        protected virtual IVoiceChatServiceFactory Singleton_IVoiceChatServiceFactory()
        {
            return new NullVoiceChatServiceFactory();
        }

        /// <summary>
        /// Lists the store ids shown to the purchase layer: bat skins still Locked (so purchasable),
        /// with the skin whose Id is 37 always left out, followed by every boost item. Duplicate
        /// store ids are not removed, and boosts are added whatever their state.
        /// </summary>
        protected static List<string> GetPurchasableProductIds(IResolver r)
        {
            // Example: skins (Id 5, Locked, store id a), (Id 37, Locked, b) and (Id 6, not Locked,
            // c) keep only a. With boosts x and y, the final list is [a, x, y]. ToList creates the
            // list that AddRange extends next.
            var result = r.Get<IBatSkinRepo>()
                .GetAll()
                .Where(s => s.State == BatSkin.States.Locked && s.Id != 37)
                .Select(s => s.StoreId).ToList();
            // Both repositories come from the resolver r passed in, not from SL.Get, and every
            // boost store id is appended after the skin ids.
            var boostItems = r.Get<IBoostPurchasableRepo>().GetAll().Select(bp => bp.StoreId);
            result.AddRange(boostItems);
            return result;
        }
    }
}
