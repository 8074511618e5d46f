// Stand-in for the CU980 device (not the device's software): it accepts a firmware file the way
// the unit's firmware port does, so FirmVerUp can be run and tested without the hardware.
// It listens on TCP (port 7601 by default, loopback), reads the 26-byte header
// (STX 0x02, command 0x25, the PC address as 15 characters, the file size as 8 digits, ETX 0x03)
// and the file that follows, answers STX 0x02, 0x23, '0', ETX 0x03 when the announced number of
// bytes arrived ('1' when not), then closes the connection. Nothing is written to any memory;
// the received header and file are kept for comparison.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Cu980Device
{
	/// <summary>
	///     Stand-in CU980: receives one firmware file per connection.
	/// </summary>
	public class Cu980Device
	{
		#region 定数
		/// <summary>Firmware port of the unit</summary>
		public const int DEFAULT_PORT = 7601;
		/// <summary>Header length</summary>
		public const int HEADER_SIZE = 26;
		/// <summary>How long a silent sender is waited for (milliseconds)</summary>
		private const int READ_TIMEOUT = 5000;
		#endregion

		#region インスタンス変数
		private readonly int m_nPort;
		private TcpListener m_listener;
		private Thread m_thread;
		#endregion

		#region プロパティ
		/// <summary>Header of the last transfer</summary>
		public byte[] Header { get; private set; }

		/// <summary>File bytes of the last transfer</summary>
		public byte[] Received { get; private set; }

		/// <summary>Called after a file arrived, before the reply is sent</summary>
		public Action OnReceived { get; set; }
		#endregion

		#region コンストラクタ
		/// <summary>
		///     Creates the stand-in for a port on the loopback address.
		/// </summary>
		public Cu980Device(int nPort = DEFAULT_PORT)
		{
			m_nPort = nPort;
		}
		#endregion

		#region パブリック メソッド
		/// <summary>
		///     Starts listening.
		/// </summary>
		public void Start()
		{
			m_listener = new TcpListener(IPAddress.Loopback, m_nPort);
			m_listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			m_listener.Start();
			m_thread = new Thread(Listen) { IsBackground = true };
			m_thread.Start();
		}

		/// <summary>
		///     Stops listening.
		/// </summary>
		public void Stop()
		{
			m_listener.Stop();
			m_thread.Join();
		}

		/// <summary>
		///     Runs the stand-in until Enter is pressed: Cu980Device.exe [port]
		/// </summary>
		public static void Main(string[] args)
		{
			Cu980Device device = new Cu980Device(args.Length > 0 ? int.Parse(args[0]) : DEFAULT_PORT);
			device.OnReceived = delegate
			{
				Console.WriteLine("Header {0}, {1} bytes received", Encoding.ASCII.GetString(device.Header, 2, 23), device.Received.Length);
			};
			device.Start();
			Console.WriteLine("CU980 stand-in listening on 127.0.0.1:{0}. Press Enter to stop.", device.m_nPort);
			Console.ReadLine();
			device.Stop();
		}
		#endregion

		#region プライベート メソッド
		/// <summary>Serves one connection after the other.</summary>
		private void Listen()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = m_listener.AcceptTcpClient();
				}
				catch (SocketException)
				{
					return;     // stopped
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				using (client)
				{
					try
					{
						Serve(client.GetStream());
					}
					catch (IOException)
					{
					}
				}
			}
		}

		/// <summary>Reads the header and the file, and answers the result.</summary>
		private void Serve(NetworkStream stream)
		{
			stream.ReadTimeout = READ_TIMEOUT;
			byte[] header = new byte[HEADER_SIZE];
			int nHeader = ReadFull(stream, header);
			int nSize = 0;
			bool bHeaderOk = nHeader == HEADER_SIZE && header[0] == 0x02 && header[1] == 0x25 && header[25] == 0x03
				&& int.TryParse(Encoding.ASCII.GetString(header, 17, 8), out nSize);

			byte[] data = new byte[bHeaderOk ? nSize : 0];
			int nData = bHeaderOk ? ReadFull(stream, data) : 0;
			Array.Resize(ref data, nData);
			Header = header;
			Received = data;
			if (OnReceived != null)
				OnReceived();

			byte status = (bHeaderOk && nData == nSize) ? (byte)'0' : (byte)'1';
			stream.Write(new byte[] { 0x02, 0x23, status, 0x03 }, 0, 4);
		}

		/// <summary>Reads until the buffer is full, the sender closes, or the read times out.</summary>
		private static int ReadFull(NetworkStream stream, byte[] buffer)
		{
			int nRead = 0;
			try
			{
				while (nRead < buffer.Length)
				{
					int n = stream.Read(buffer, nRead, buffer.Length - nRead);
					if (n == 0)
						break;
					nRead += n;
				}
			}
			catch (IOException)
			{
			}
			return nRead;
		}
		#endregion
	}
}
