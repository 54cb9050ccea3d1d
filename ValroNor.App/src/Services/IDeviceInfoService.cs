/*
 * Device and app facts that a platform supplies through DependencyService, plus a way to switch to
 * an app by package name.
 */
namespace ValroNor.App.Services
{
    public interface IDeviceInfoService
    {
        string DeviceId { get; }
        string PackageName { get; }
        string AppVersion { get; }
        void GotoApp(string packageName = null);
    }
}
