// Stands in for the smart plug device (a Belkin-style "controllee"): SSDP answers, UPnP description, basicevent SOAP.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace SmartPlug
{
	public class PlugServer : IDisposable
	{
		const string DeviceUrn = "urn:Belkin:device:controllee:1", ServiceUrn = "urn:Belkin:service:basicevent:1";
		readonly string name, udn;
		readonly object gate = new object();
		UdpClient udp;
		TcpListener tcp;
		bool on, stopped;

		public PlugServer(string friendlyName = "Smart Plug", int ssdpPort = 0, int httpPort = 0)
		{
			name = friendlyName;
			SsdpPort = ssdpPort;
			HttpPort = httpPort;
			uint h = 2166136261; // FNV-1a of the name: the same plug keeps its UDN across runs
			foreach (char c in friendlyName)
				h = (h ^ c) * 16777619;
			udn = "uuid:Socket-1_0-" + h.ToString("X8");
		}

		public int SsdpPort { get; private set; }
		public int HttpPort { get; private set; }
		public event Action<bool> StateChanged;

		public bool On
		{
			get { lock (gate) return on; }
			set
			{
				lock (gate)
				{
					if (on == value)
						return;
					on = value;
				}
				Console.WriteLine(value ? "plug: ON" : "plug: OFF");
				StateChanged?.Invoke(value);
			}
		}

		public void Start()
		{
			tcp = new TcpListener(IPAddress.Loopback, HttpPort);
			tcp.Start();
			HttpPort = ((IPEndPoint)tcp.LocalEndpoint).Port;
			// Answers M-SEARCH only when it is sent straight to this loopback port, without
			// joining the SSDP multicast group that a real UPnP device listens on.
			udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, SsdpPort));
			SsdpPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
			Task.Run(SsdpLoop);
			Task.Run(HttpLoop);
		}

		async Task SsdpLoop()
		{
			while (true)
			{
				UdpReceiveResult r;
				try { r = await udp.ReceiveAsync(); }
				catch (Exception) when (stopped) { return; }
				catch (SocketException) { continue; }
				var text = Encoding.ASCII.GetString(r.Buffer);
				var st = Regex.Match(text, @"^ST:\s*(\S+)", RegexOptions.Multiline | RegexOptions.IgnoreCase).Groups[1].Value;
				if (!text.StartsWith("M-SEARCH") || (st != "ssdp:all" && st != "upnp:rootdevice" && st != DeviceUrn))
					continue;
				var reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nCACHE-CONTROL: max-age=86400\r\nEXT:\r\nLOCATION: http://"
					+ IPAddress.Loopback + ":" + HttpPort + "/setup.xml\r\nSERVER: Unspecified, UPnP/1.0, Unspecified\r\nST: "
					+ (st == "ssdp:all" ? DeviceUrn : st) + "\r\nUSN: " + udn + "::" + DeviceUrn + "\r\n\r\n");
				try { await udp.SendAsync(reply, reply.Length, r.RemoteEndPoint); } catch (SocketException) { }
			}
		}

		async Task HttpLoop()
		{
			while (true)
			{
				TcpClient c;
				try { c = await tcp.AcceptTcpClientAsync(); }
				catch (Exception e) when (e is ObjectDisposedException || e is SocketException) { return; }
				_ = Task.Run(() => Serve(c));
			}
		}

		async Task Serve(TcpClient c)
		{
			using (c)
			using (var s = c.GetStream())
			{
				try
				{
					// Read the head, then Content-Length bytes of body.
					var buf = new MemoryStream();
					var chunk = new byte[4096];
					int end = -1, length = 0;
					while (end < 0 || buf.Length < end + 4 + length)
					{
						int n = await s.ReadAsync(chunk, 0, chunk.Length);
						if (n == 0)
							return;
						buf.Write(chunk, 0, n);
						if (end < 0 && (end = Encoding.ASCII.GetString(buf.ToArray()).IndexOf("\r\n\r\n")) >= 0)
						{
							var m = Regex.Match(Encoding.ASCII.GetString(buf.ToArray(), 0, end), @"^Content-Length:\s*(\d+)", RegexOptions.Multiline | RegexOptions.IgnoreCase);
							length = m.Success ? int.Parse(m.Groups[1].Value) : 0;
						}
					}
					var all = buf.ToArray();
					var head = Encoding.ASCII.GetString(all, 0, end);
					var body = Encoding.UTF8.GetString(all, end + 4, length);
					var (status, type, content) = Handle(head, body);
					var bytes = Encoding.UTF8.GetBytes(content);
					var resp = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n");
					await s.WriteAsync(resp, 0, resp.Length);
					await s.WriteAsync(bytes, 0, bytes.Length);
				}
				catch (IOException) { }
			}
		}

		(string, string, string) Handle(string head, string body)
		{
			var req = head.Split(' ');
			const string xml = "text/xml; charset=\"utf-8\"";
			if (req[0] == "GET" && req[1] == "/setup.xml")
				return ("200 OK", xml, "<?xml version=\"1.0\"?>\n<root xmlns=\"urn:Belkin:device-1-0\"><specVersion><major>1</major><minor>0</minor></specVersion><device>"
					+ "<deviceType>" + DeviceUrn + "</deviceType><friendlyName>" + SecurityElement.Escape(name) + "</friendlyName><manufacturer>Belkin International Inc.</manufacturer>"
					+ "<modelName>Socket</modelName><UDN>" + udn + "</UDN><serviceList><service><serviceType>" + ServiceUrn + "</serviceType>"
					+ "<serviceId>urn:Belkin:serviceId:basicevent1</serviceId><controlURL>/upnp/control/basicevent1</controlURL>"
					+ "<eventSubURL>/upnp/event/basicevent1</eventSubURL><SCPDURL>/eventservice.xml</SCPDURL></service></serviceList></device></root>");
			// Only setup.xml and the basicevent1 control URL are served; the event subscription
			// URL and SCPD path named in setup.xml get 404 here, while a real UPnP device answers
			// them.
			if (req[0] != "POST" || req[1] != "/upnp/control/basicevent1")
				return ("404 Not Found", "text/plain", "not found");
			var action = Regex.Match(head, @"^SOAPACTION:\s*""?[^#""]*#(\w+)", RegexOptions.Multiline | RegexOptions.IgnoreCase).Groups[1].Value;
			if (action == "SetBinaryState")
			{
				var v = Regex.Match(body, @"<BinaryState>\s*(.*?)\s*</BinaryState>").Groups[1].Value;
				if (v != "0" && v != "1")
					return Fault(402, "Invalid Args");
				On = v == "1";
			}
			else if (action != "GetBinaryState")
				return Fault(401, "Invalid Action");
			return ("200 OK", xml, Envelope("<u:" + action + "Response xmlns:u=\"" + ServiceUrn + "\"><BinaryState>" + (On ? 1 : 0) + "</BinaryState></u:" + action + "Response>"));
		}

		static (string, string, string) Fault(int code, string text) =>
			("500 Internal Server Error", "text/xml; charset=\"utf-8\"", Envelope("<s:Fault><faultcode>s:Client</faultcode><faultstring>UPnPError</faultstring><detail>"
				+ "<UPnPError xmlns=\"urn:schemas-upnp-org:control-1-0\"><errorCode>" + code + "</errorCode><errorDescription>" + text + "</errorDescription></UPnPError></detail></s:Fault>"));

		static string Envelope(string inner) =>
			"<?xml version=\"1.0\"?>\n<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\" s:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><s:Body>"
			+ inner + "</s:Body></s:Envelope>";

		public void Dispose()
		{
			stopped = true;
			udp?.Dispose();
			tcp?.Stop();
		}
	}
}
