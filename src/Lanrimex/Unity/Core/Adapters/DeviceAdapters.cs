/*
 * Declare the device-information sources that the device classes read. A base contract supplies
 * id, language and maximum texture size. The per-platform contracts add a raw device code, and all
 * but the iOS one add manufacturer and model.
 */
namespace Lanrimex.Unity.Core.Adapters
{
    public interface IAndroidDeviceAdapter : IDeviceAdapter
    {
        string GetCode();
        string GetManufacturer();
        string GetModel();
    }

    public interface IDeviceAdapter
    {
        string GetId();
        string GetLanguage();
        int GetMaxTextureSize();
    }

    public interface IWP8DeviceAdapter : IDeviceAdapter
    {
        string GetCode();
        string GetManufacturer();
        string GetModel();
    }

    public interface IWindowsDeviceAdapter : IDeviceAdapter
    {
        string GetCode();
        string GetManufacturer();
        string GetModel();
    }

    public interface IiOSDeviceAdapter : IDeviceAdapter
    {
        string GetCode();
    }
}
