/*
 * Contract for a charging power device, set up from storage alone or from a UPnP announcement plus
 * storage. Start and stop run as cancellable tasks that report failure or success.
 */
using System.Threading;
using Mono.Upnp;

namespace ElraLin
{
    public enum PowerDeviceStatus
    {
        STATUS_FAILED = 0,
        STATUS_SUCCESS = 1
    }

    public interface IPowerDevice
    {
        void Init(PowerDeviceStorage ps);
        void Init(DeviceAnnouncement dev, PowerDeviceStorage ps);

        System.Threading.Tasks.Task<PowerDeviceStatus> StartCharging(CancellationToken ct);
        System.Threading.Tasks.Task<PowerDeviceStatus> StopCharging(CancellationToken ct);
    }
}
