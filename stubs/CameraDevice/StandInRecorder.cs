// Stand-in recorder: a stand-in camera (see StandInCamera.cs) with two ports, registered cameras
// and a tiny FTP server.
//  * Two addresses: Address is the camera-side port, PcAddress the PC-side port; it answers HTTP
//    on both (same Port) and the search as kind "rec" with pcip, pcmask, pcgw, pcport.
//  * GET /cgi-bin/getstructure: name=<Name>, ip=<PcAddress>, port=<Port>, then one line per
//    channel "cam=<ip>,<port>,<model>,<user>,<password>,<title>" (ip 0.0.0.0: no camera). The
//    channels are the registrations of the settings text of channel "0" (lines
//    "RegistCamera[n].m_bRegistCamera", ".IpAddrInfo.IpAddr" as int with the first octet in the
//    low byte, ".IpAddrInfo.HttpPortNo", ".UserAccountInfo.UserName"/".Password",
//    ".Title", ".IpAddrInfo.ModelName" as the model). Before any settings arrived they are Cameras.
//  * FTP on FtpPort (PcAddress): USER/PASS (530 on a wrong account), PASV, STOR <file> stores the
//    file as the settings text of channel "0" (the one getsetting answers), QUIT; other commands
//    answer 200.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.CameraDevice
{
	/// <summary>
	///     Stand-in recorder.
	/// </summary>
	public class StandInRecorder : StandInCamera
	{
		/// <summary>A camera registered on the recorder.</summary>
		public class RegisteredCamera
		{
			public string Address;
			public int Port;
			public string Model;
			public string User;
			public string Password;
			public string Title;
		}

		private TcpListener m_ftp;

		public string PcAddress { get; set; } = "127.0.0.1";
		public string PcMask { get; set; } = "255.0.0.0";
		public string PcGateway { get; set; } = "0.0.0.0";
		public int FtpPort { get; set; }
		public List<RegisteredCamera> Cameras { get; } = new List<RegisteredCamera>();
		public override string Kind { get { return "rec"; } }

		public StandInRecorder(int nPort) : base(nPort)
		{
			Name = "ND300";
			FtpPort = nPort + 1;
		}

		public override IEnumerable<string> Addresses()
		{
			return new[] { Address, PcAddress }.Distinct();
		}

		protected override void Listen()
		{
			base.Listen();
			m_ftp = new TcpListener(IPAddress.Parse(PcAddress), FtpPort);
			m_ftp.Start();
			TcpListener ftp = m_ftp;
			new Thread(() => ServeFtp(ftp)) { IsBackground = true }.Start();
		}

		public override void Stop()
		{
			base.Stop();
			m_ftp.Stop();
		}

		public override string SearchReply()
		{
			return base.SearchReply() + string.Format("pcip={0}\npcmask={1}\npcgw={2}\npcport={3}\n", PcAddress, PcMask, PcGateway, Port);
		}

		public override void ChangeAddress(Dictionary<string, string> request)
		{
			m_ftp.Stop();
			if (request.ContainsKey("pcip"))
			{
				PcAddress = request["pcip"];
				PcMask = request["pcmask"];
				PcGateway = request["pcgw"];
			}
			base.ChangeAddress(request);
		}

		protected override string HandleMore(string path, Dictionary<string, string> form, ref int nStatus)
		{
			if ("/cgi-bin/getstructure" != path)
				return base.HandleMore(path, form, ref nStatus);
			StringBuilder text = new StringBuilder(string.Format("name={0}\r\nip={1}\r\nport={2}\r\n", Name, PcAddress, Port));
			foreach (RegisteredCamera cam in Registrations())
				text.AppendFormat("cam={0},{1},{2},{3},{4},{5}\r\n", cam.Address, cam.Port, cam.Model, cam.User, cam.Password, cam.Title);
			return text.ToString();
		}

		/// <summary>The cameras of the registrations in the settings last sent, else Cameras.</summary>
		private List<RegisteredCamera> Registrations()
		{
			string text;
			lock (Settings)
				if (!Settings.TryGetValue("0", out text))
					return Cameras;
			Dictionary<string, string> values = SettingValues(text);
			List<RegisteredCamera> cameras = new List<RegisteredCamera>();
			for (int ch = 0; values.ContainsKey("RegistCamera[" + ch + "].m_bRegistCamera"); ch++)
			{
				Func<string, string> value = member => values.TryGetValue("RegistCamera[" + ch + "]." + member, out string v) ? v : string.Empty;
				string address = "True" == value("m_bRegistCamera") ? new IPAddress(BitConverter.GetBytes(int.Parse(value("IpAddrInfo.IpAddr")))).ToString() : "0.0.0.0";
				cameras.Add(new RegisteredCamera { Address = address, Port = int.Parse(value("IpAddrInfo.HttpPortNo")), Model = value("IpAddrInfo.ModelName"),
					User = value("UserAccountInfo.UserName"), Password = value("UserAccountInfo.Password"), Title = value("Title") });
			}
			return cameras;
		}

		private void ServeFtp(TcpListener listener)
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = listener.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				new Thread(() => FtpSession(client)) { IsBackground = true }.Start();
			}
		}

		private void FtpSession(TcpClient client)
		{
			using (client)
			{
				NetworkStream stream = client.GetStream();
				StreamReader reader = new StreamReader(stream, Encoding.ASCII);
				StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
				writer.WriteLine("220 stand-in recorder");
				string user = null;
				bool bLoggedIn = false;
				TcpListener data = null;
				string line;
				while (null != (line = reader.ReadLine()))
				{
					int sp = line.IndexOf(' ');
					string cmd = (sp < 0 ? line : line.Substring(0, sp)).ToUpperInvariant();
					string arg = sp < 0 ? string.Empty : line.Substring(sp + 1);
					if ("USER" == cmd)
					{
						user = arg;
						writer.WriteLine("331 password");
					}
					else if ("PASS" == cmd)
					{
						bLoggedIn = (user == UserName && arg == Password);
						writer.WriteLine(bLoggedIn ? "230 logged in" : "530 not logged in");
					}
					else if ("QUIT" == cmd)
					{
						writer.WriteLine("221 bye");
						return;
					}
					else if (!bLoggedIn)
						writer.WriteLine("530 not logged in");
					else if ("PWD" == cmd)
						writer.WriteLine("257 \"/\"");
					else if ("PASV" == cmd)
					{
						data = new TcpListener(IPAddress.Parse(PcAddress), 0);
						data.Start();
						int port = ((IPEndPoint)data.LocalEndpoint).Port;
						writer.WriteLine("227 Entering Passive Mode ({0},{1},{2})", PcAddress.Replace('.', ','), port / 256, port % 256);
					}
					else if ("STOR" == cmd && null != data)
					{
						writer.WriteLine("150 open");
						MemoryStream ms = new MemoryStream();
						using (TcpClient conn = data.AcceptTcpClient())
							conn.GetStream().CopyTo(ms);
						data.Stop();
						data = null;
						lock (Settings)
							Settings["0"] = Encoding.UTF8.GetString(ms.ToArray());
						writer.WriteLine("226 stored");
					}
					else
						writer.WriteLine("200 ok");
				}
			}
		}
	}
}
