using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Mono.Upnp;

namespace ElraLin
{
    /// <summary>
    /// A Belkin WeMo plug, switched with the UPnP basicevent SetBinaryState action at the control
    /// URL stored for it.
    /// </summary>
    public class WemoPowerDevice : IPowerDevice
    {
        private const string BasicEvent = "urn:Belkin:service:basicevent:1";
        private static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        private PowerDeviceStorage storage;

        public void Init(PowerDeviceStorage ps)
        {
            storage = ps;
        }

        public void Init(DeviceAnnouncement dev, PowerDeviceStorage ps)
        {
            Device description = dev.GetDescription();
            ps.name = description.FriendlyName;
            ps.udn = description.Udn ?? dev.Udn;
            ps.location = dev.Locations.First().ToString();
            foreach (var service in description.Services)
            {
                if (service.Type.ToString() == BasicEvent)
                {
                    ps.controlUrl = service.ControlUrl.ToString();
                }
            }
            // The plug has just answered with its description.
            ps.status = PowerDeviceStatus.STATUS_SUCCESS;
            storage = ps;
        }

        public Task<PowerDeviceStatus> StartCharging(CancellationToken ct)
        {
            return SetBinaryState(1, ct);
        }

        public Task<PowerDeviceStatus> StopCharging(CancellationToken ct)
        {
            return SetBinaryState(0, ct);
        }

        /// <summary>
        /// Success only on an HTTP 2xx answer; no answer, an error answer or a cancellation is a
        /// failure. The result is left on the storage; the caller commits it.
        /// </summary>
        private async Task<PowerDeviceStatus> SetBinaryState(int state, CancellationToken ct)
        {
            PowerDeviceStatus status = PowerDeviceStatus.STATUS_FAILED;
            try
            {
                string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                    + "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\" s:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><s:Body>"
                    + "<u:SetBinaryState xmlns:u=\"" + BasicEvent + "\"><BinaryState>" + state + "</BinaryState></u:SetBinaryState>"
                    + "</s:Body></s:Envelope>";
                var request = new HttpRequestMessage(HttpMethod.Post, storage.controlUrl);
                request.Content = new StringContent(body, Encoding.UTF8, "text/xml");
                request.Headers.TryAddWithoutValidation("SOAPACTION", "\"" + BasicEvent + "#SetBinaryState\"");
                using (HttpResponseMessage response = await http.SendAsync(request, ct))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        status = PowerDeviceStatus.STATUS_SUCCESS;
                    }
                }
            }
            catch (Exception)
            {
            }
            storage.status = status;
            return status;
        }
    }
}
