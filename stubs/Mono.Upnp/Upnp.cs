// Stands in for the Mono.Upnp UPnP client library: SSDP discovery (M-SEARCH) and device descriptions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Mono.Upnp
{
	public class Client : IDisposable
	{
		// "host:port" the M-SEARCH goes to; setting UPNP_SSDP_ADDRESS, else the SSDP multicast group.
		public static string SsdpAddress { get; set; } =
			Environment.GetEnvironmentVariable("UPNP_SSDP_ADDRESS") is string s && s.Length > 0 ? s : "239.255.255.250:1900";

		public event EventHandler<DeviceEventArgs> DeviceAdded;

		readonly CancellationTokenSource cts = new CancellationTokenSource();
		readonly HashSet<string> seen = new HashSet<string>();

		public void Browse(TypeInfo type) => Search(type.ToString());

		public void BrowseAll() => Search("ssdp:all");

		/// <summary>
		/// Unlike Mono.Upnp's Client, which keeps listening for announcements while browsing, this
		/// stub sends one M-SEARCH and takes replies for two seconds only.
		/// </summary>
		void Search(string st)
		{
			var target = SsdpAddress;
			int colon = target.LastIndexOf(':');
			string host = target.Substring(0, colon);
			if (!IPAddress.TryParse(host, out var ip))
				ip = Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
			var ep = new IPEndPoint(ip, int.Parse(target.Substring(colon + 1)));
			var msg = Encoding.ASCII.GetBytes("M-SEARCH * HTTP/1.1\r\nHOST: " + target + "\r\nMAN: \"ssdp:discover\"\r\nMX: 1\r\nST: " + st + "\r\n\r\n");
			var udp = new UdpClient(0);
			udp.Send(msg, msg.Length, ep);
			var window = CancellationTokenSource.CreateLinkedTokenSource(cts.Token);
			window.CancelAfter(TimeSpan.FromSeconds(2));
			Task.Run(async () =>
			{
				try
				{
					while (true)
						Answer(Encoding.UTF8.GetString((await udp.ReceiveAsync(window.Token)).Buffer));
				}
				catch (OperationCanceledException) { }
				catch (SocketException) { }
				finally { udp.Dispose(); window.Dispose(); }
			});
		}

		void Answer(string text)
		{
			var lines = text.Split("\r\n");
			if (!lines[0].StartsWith("HTTP/1.1 200", StringComparison.OrdinalIgnoreCase))
				return;
			var h = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (var l in lines.Skip(1))
			{
				int i = l.IndexOf(':');
				if (i > 0)
					h[l.Substring(0, i).Trim()] = l.Substring(i + 1).Trim();
			}
			if (!h.TryGetValue("USN", out var usn) || !h.TryGetValue("LOCATION", out var loc))
				return;
			lock (seen)
				if (!seen.Add(usn))
					return;
			int sep = usn.IndexOf("::", StringComparison.Ordinal);
			string urn = sep >= 0 ? usn.Substring(sep + 2) : null;
			if (urn == null || !urn.StartsWith("urn:"))
				urn = h.TryGetValue("ST", out var st) && st.StartsWith("urn:") ? st : null;
			var dev = new DeviceAnnouncement(sep >= 0 ? usn.Substring(0, sep) : usn,
				urn == null ? null : new DeviceType(urn), new Uri(loc));
			DeviceAdded?.Invoke(this, new DeviceEventArgs(dev));
		}

		public void Dispose() => cts.Cancel();
	}

	public class DeviceEventArgs : EventArgs
	{
		public DeviceEventArgs(DeviceAnnouncement device) { Device = device; }
		public DeviceAnnouncement Device { get; }
	}

	public class TypeInfo
	{
		readonly string urn;
		protected TypeInfo(string urn) { this.urn = urn; }
		protected TypeInfo(string domainName, string kind, string type, Version version)
			: this("urn:" + domainName + ":" + kind + ":" + type + ":" + version.Major) { }
		public override string ToString() => urn;
		public override bool Equals(object obj) => obj is TypeInfo t && t.GetType() == GetType() && t.urn == urn;
		public override int GetHashCode() => urn.GetHashCode();
	}

	public class DeviceType : TypeInfo
	{
		public DeviceType(string urn) : base(urn) { }
		public DeviceType(string domainName, string type, Version version) : base(domainName, "device", type, version) { }
	}

	public class ServiceType : TypeInfo
	{
		public ServiceType(string urn) : base(urn) { }
		public ServiceType(string domainName, string type, Version version) : base(domainName, "service", type, version) { }
	}

	public class DeviceAnnouncement
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

		public DeviceAnnouncement(string udn, DeviceType type, Uri location)
		{
			Udn = udn;
			Type = type;
			Locations = new[] { location };
		}

		public string Udn { get; }
		public DeviceType Type { get; }
		public IEnumerable<Uri> Locations { get; }

		// Fetches and parses the UPnP device description at the (first) location.
		public Device GetDescription()
		{
			var url = Locations.First();
			var root = XDocument.Parse(http.GetStringAsync(url).GetAwaiter().GetResult()).Root;
			XNamespace ns = root.Name.Namespace;
			var baseText = (string)root.Element(ns + "URLBase");
			var baseUrl = string.IsNullOrEmpty(baseText) ? url : new Uri(baseText);
			var d = root.Element(ns + "device");
			return new Device
			{
				FriendlyName = (string)d.Element(ns + "friendlyName"),
				Udn = (string)d.Element(ns + "UDN"),
				Type = new DeviceType(((string)d.Element(ns + "deviceType")).Trim()),
				Services = d.Elements(ns + "serviceList").Elements(ns + "service").Select(x => new Service
				{
					Type = new ServiceType(((string)x.Element(ns + "serviceType")).Trim()),
					Id = (string)x.Element(ns + "serviceId"),
					ControlUrl = new Uri(baseUrl, ((string)x.Element(ns + "controlURL")).Trim())
				}).ToList()
			};
		}
	}

	public class Device
	{
		public string FriendlyName { get; internal set; }
		public string Udn { get; internal set; }
		public DeviceType Type { get; internal set; }
		public IEnumerable<Service> Services { get; internal set; }
	}

	public class Service
	{
		public ServiceType Type { get; internal set; }
		public string Id { get; internal set; }
		public Uri ControlUrl { get; internal set; }
	}
}
