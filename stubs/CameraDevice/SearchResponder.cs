// Stand-in side of the device search and change of address: one UDP socket on Port (all
// addresses) answers for every stand-in device started in this process.
//
// Format: one ASCII datagram, first line the command, then "key=value" lines; replies go back to
// the sender.
//   "SEARCH" kind=rec|cam                 every device of that kind replies "FOUND" with kind, name,
//                                         mac, ip, mask, gw, port (a recorder adds its PC-side port:
//                                         pcip, pcmask, pcgw, pcport)
//   "CHANGEIP" kind, mac, ip, mask, gw    (a recorder also pcip, pcmask, pcgw) the device with that
//                                         MAC replies "CHANGED" mac, result: 200 when it moved to the
//                                         address, 2018 when it refuses it (not a 127.x address, or
//                                         another stand-in already has it)
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.CameraDevice
{
	/// <summary>
	///     Answers searches and change-of-address requests for the stand-in devices of this process.
	/// </summary>
	public static class SearchResponder
	{
		/// <summary>UDP port the devices listen on (the search port of the set-up program).</summary>
		public static int Port { get; set; } = 10670;

		private static readonly List<StandInCamera> s_devices = new List<StandInCamera>();
		private static UdpClient s_udp;

		public static void Register(StandInCamera device)
		{
			lock (s_devices)
			{
				s_devices.Add(device);
				if (null != s_udp)
					return;
				s_udp = new UdpClient();
				s_udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
				s_udp.Client.Bind(new IPEndPoint(IPAddress.Any, Port));
				UdpClient udp = s_udp;
				new Thread(() => Serve(udp)) { IsBackground = true }.Start();
			}
		}

		public static void Unregister(StandInCamera device)
		{
			lock (s_devices)
			{
				s_devices.Remove(device);
				if (0 < s_devices.Count || null == s_udp)
					return;
				s_udp.Close();
				s_udp = null;
			}
		}

		private static void Serve(UdpClient udp)
		{
			while (true)
			{
				IPEndPoint from = null;
				byte[] data;
				try
				{
					data = udp.Receive(ref from);
				}
				catch (Exception)
				{
					return;
				}
				string[] lines = Encoding.ASCII.GetString(data).Split('\n');
				Dictionary<string, string> req = new Dictionary<string, string>();
				foreach (string line in lines.Skip(1))
				{
					int eq = line.IndexOf('=');
					if (0 < eq)
						req[line.Substring(0, eq)] = line.Substring(eq + 1).Trim();
				}
				string kind = req.ContainsKey("kind") ? req["kind"] : string.Empty;
				List<string> replies = new List<string>();
				lock (s_devices)
				{
					foreach (StandInCamera dev in s_devices.Where(d => d.Kind == kind))
					{
						if ("SEARCH" == lines[0].Trim())
							replies.Add("FOUND\n" + dev.SearchReply());
						else if ("CHANGEIP" == lines[0].Trim() && req.ContainsKey("mac") && string.Equals(dev.Mac, req["mac"], StringComparison.OrdinalIgnoreCase))
							replies.Add(string.Format("CHANGED\nmac={0}\nresult={1}\n", req["mac"], ChangeAddress(dev, req)));
					}
				}
				foreach (string reply in replies)
				{
					byte[] bytes = Encoding.ASCII.GetBytes(reply);
					udp.Send(bytes, bytes.Length, from);
				}
			}
		}

		private static int ChangeAddress(StandInCamera dev, Dictionary<string, string> req)
		{
			string[] wanted = new[] { req["ip"], req.ContainsKey("pcip") ? req["pcip"] : req["ip"] };
			bool taken = s_devices.Any(d => d != dev && d.Addresses().Intersect(wanted).Any());
			if (taken || wanted.Any(a => !a.StartsWith("127.")))
				return 2018;
			dev.ChangeAddress(req);
			return 200;
		}
	}
}
