/*
 * Supplies the Android implementations for the service hooks of the shared
 * TTT.ServiceRegistrations base class, and is itself left abstract. Each override builds one
 * concrete class, covering the Android types above plus the touch keyboard, the advert stack and
 * the Adjust adapter. Only the advert service draws dependencies from the resolver.
 */
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Adjust;
using Dalvitro.Unity.TTT.Android.Adjust;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Devices;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Services;
using Dalvitro.Unity.TTT.Services.Adverts;
using Dalvitro.Unity.TTT.Widgets;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Android
{
    public abstract class ServiceRegistrations : TTT.ServiceRegistrations
    {
        protected ServiceRegistrations(IScreenFactory screenFactory) : base(screenFactory)
        {
        }

        protected override IKeyboard Create_IKeyboard(IResolver r)
        {
            return new UnityTouchKeyboard();
        }

        protected override IAdvertService Singleton_IAdvertService(IResolver r)
        {
            // The advert service wraps a Unity ads provider keyed by Config.UnityAdsGameId. The
            // remote config adapter, local store, screen factory and receipt validation service
            // must already be resolvable from r when this runs.
            return new AdvertService(new UnityAdProvider(new UnityAdService(Config.UnityAdsGameId)),
                r.Get<IRemoteConfigAdapter>(),
                r.Get<ILocalStore>(),
                r.Get<IScreenFactory>(),
                r.Get<IReceiptValidationService>());
        }

        protected override ICommunicationsAdapter Singleton_ICommunicationsAdapter()
        {
            return new CommunicationsAdapter();
        }

        protected override IDeviceProvider Singleton_IDeviceProvider()
        {
            // Constructing it also creates the DeviceAdapter that every later Get call shares.
            return new DeviceProvider();
        }

        protected override IGeneralBridge Singleton_IGeneralBridge()
        {
            return new GeneralBridge();
        }

        protected override IMemoryController Singleton_IMemoryController()
        {
            return new MemoryController();
        }

        protected override IMetaAdapter Singleton_IMetaAdapter()
        {
            return new MetaAdapter();
        }

        protected override INativeBackListener Singleton_INativeBackListener()
        {
            return new NativeBackListener();
        }

        protected override ISafeAreaFactory Singleton_ISafeAreaFactory()
        {
            return new SafeAreaFactory();
        }

        /// <summary>
        /// The interface is written out in full because the Dalvitro.Unity.Assets namespace is not
        /// imported in this file.
        /// </summary>
        protected override Dalvitro.Unity.Assets.INativeTextureLoader Singleton_INativeTextureLoader()
        {
            // The loader's constructor attaches the thread and creates the Java object, so that
            // JNI work happens when this instance is built.
            return new NativeTextureLoader();
        }

        /// <summary>
        /// The hook name omits "Adapter" but still supplies the IAdjustAdapter implementation.
        /// </summary>
        protected override IAdjustAdapter Singleton_IAdjust()
        {
            return new AdjustAdapterAndroid();
        }
    }
}
