using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.FirmVerUp;
using Xunit;

namespace AdminConsole.Tests
{
	public class FirmVerUpTests
	{
		const string DEVICE = "127.0.0.1";

		/// <summary>The screen as the program builds it from MainConsole's arguments, shown.</summary>
		static FirmUpInfoForm Open()
		{
			// CodeBase is a URI, so it is turned into a local path; the word files are then read
			// from the folder of the test binary.
			SharedInstance.DataPath = Path.GetDirectoryName(new Uri(typeof(FirmVerUpTests).Assembly.CodeBase).LocalPath);
			SharedInstance.AppDataPath = Path.GetTempPath();
			FirmUpInfoForm form = MainApp.Start(new[] { "False", "English" });
			form.Show();
			return form;
		}

		static string Word(int id) { return SharedInstance.WordingCtrl.GetWord(id); }

		static string TempFile(string ext, int size)
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
			byte[] data = new byte[size];
			// Seeded with the size, so a given size always produces the same bytes.
			new Random(size).NextBytes(data);
			File.WriteAllBytes(path, data);
			return path;
		}

		/// <summary>Runs the action while a timer answers every modal window by handling it; returns what the handler reported.</summary>
		static List<string> Answering(Action action, Func<Form, string> handle)
		{
			List<string> seen = new List<string>();
			// The WinForms timer ticks on the UI thread while the click's modal loop pumps
			// messages, which is how a window opened inside the action gets handled.
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
			{
				timer.Tick += delegate
				{
					// Copied with ToArray first, because closing a window changes OpenForms while
					// it is being read.
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
						seen.Add(handle(f));
				};
				timer.Start();
				action();
			}
			return seen;
		}

		/// <summary>Fills the boxes, presses Execute and closes each message box, returning "title|text" of each.</summary>
		static List<string> Execute(FirmUpInfoForm form, string address, string file)
		{
			form.Controls["txtIPAddress"].Text = address;
			form.FirmwarePath = file;
			return Answering(((Button)form.Controls["btnExecute"]).PerformClick, box =>
			{
				// The message text sits in the box's private msgbox_text field; the title is the
				// form's Text.
				string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
				box.Close();
				return box.Text + "|" + text;
			});
		}

		[Fact]
		public void Execute_SendsTheImageToTheDeviceAndReportsSuccess()
		{
			string file = TempFile(".img", 2500);
			Cu980Device.Cu980Device device = new Cu980Device.Cu980Device();
			bool progressShown = false;
			// Records whether a visible progress window existed at the moment the device received
			// data.
			device.OnReceived = () => progressShown = Application.OpenForms.OfType<ProgressSnakeForm>().Any(f => f.Visible);
			device.Start();
			using (FirmUpInfoForm form = Open())
			{
				try
				{
					// An address with a trailing blank reaches the device as checked; an empty image goes out too.
					Assert.Equal(new[] { Word(600118163) + "|" + Word(600118168) }, Execute(form, DEVICE + " ", TempFile(".img", 0)));
					Assert.Empty(device.Received);
					Assert.Equal(new[] { Word(600118163) + "|" + Word(600118168) }, Execute(form, DEVICE, file));
				}
				finally
				{
					device.Stop();
				}
			}
			Assert.True(progressShown);
			Assert.Equal(File.ReadAllBytes(file), device.Received);
			// The octets come from MyIpAddr.IpAddr in BitConverter byte order.
			byte[] ip = BitConverter.GetBytes(MainApp.MyIpAddr.IpAddr);
			// Two lead bytes, four 3-digit octets with dots (15 characters), the size as 8 digits
			// (2500 gives 00002500) and an end byte: 26 bytes in all, the header size the theory
			// reads.
			string header = string.Format("\u0002\u0025{0:000}.{1:000}.{2:000}.{3:000}00002500\u0003", ip[0], ip[1], ip[2], ip[3]);
			Assert.Equal(header, Encoding.ASCII.GetString(device.Header));
		}

		[Fact]
		public void Execute_RejectsBadInputAndReportsAMissingDevice()
		{
			string img = TempFile(".img", 10), bin = TempFile(".bin", 10);
			// Both messages share one title; 600305220 answers a bad address and 600305221 a bad
			// file.
			string addressError = Word(140000002) + "|" + Word(600305220), fileError = Word(140000002) + "|" + Word(600305221);
			Cu980Device.Cu980Device device = new Cu980Device.Cu980Device();
			device.Start();
			using (FirmUpInfoForm form = Open())
			{
				try
				{
					Assert.Equal(new[] { addressError }, Execute(form, "127.0.1", img));
					Assert.Equal(new[] { addressError }, Execute(form, "127.0.0.x", img));
					Assert.Equal(new[] { addressError }, Execute(form, "127.0.0.256", img));
					// A short address, a letter, an octet of 256 and a multicast address are all
					// refused before anything is sent.
					Assert.Equal(new[] { addressError }, Execute(form, "224.0.0.1", img));
					Assert.Equal(new[] { fileError }, Execute(form, DEVICE, img + ".missing"));
					// A missing file and a .bin file fail the same file check.
					Assert.Equal(new[] { fileError }, Execute(form, DEVICE, bin));
					// Null shows that no connection was made by any of the refused runs.
					Assert.Null(device.Received);
				}
				finally
				{
					device.Stop();
				}
				// With the device stopped, the send fails and message 600305216 is shown.
				Assert.Equal(new[] { Word(110212002) + "|" + Word(600305216) }, Execute(form, DEVICE, img));

				// The address box takes letters, digits and ".,-*" only; the path box no "/".
				Assert.True(Typed(form.Controls["txtIPAddress"], '/'));
				Assert.False(Typed(form.Controls["txtIPAddress"], '.'));
				Assert.True(Typed(form.Controls["txtFirmware"], '/'));
				Assert.False(Typed(form.Controls["txtFirmware"], '\\'));
			}
		}

		/// <summary>True when the box throws the typed character away.</summary>
		static bool Typed(Control box, char c)
		{
			KeyPressEventArgs e = new KeyPressEventArgs(c);
			// Calls the protected OnKeyPress directly; the box's handler marks a character it
			// rejects by setting Handled.
			typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
			return e.Handled;
		}

		[Fact]
		public void ReferenceButtonAndDrop_FillThePath()
		{
			string picked = TempFile(".img", 10), dropped = TempFile(".img", 10);
			using (FirmUpInfoForm form = Open())
			{
				Answering(((Button)form.Controls["btnReference"]).PerformClick, dialog =>
				{
					// The file name box is found by its name, or else by the DropDown style.
					ComboBox name = All(dialog).OfType<ComboBox>().First(c => c.Name == "fileNameComboBox" || c.DropDownStyle == ComboBoxStyle.DropDown);
					name.Text = picked;
					((Button)dialog.AcceptButton).PerformClick();
					return name.Text;
				});
				Assert.Equal(picked, form.FirmwarePath);

				Control box = form.Controls["txtFirmware"];
				// Two files are dropped; only the first, dropped, ends up in the path.
				DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dropped, picked }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
				typeof(Control).GetMethod("OnDragEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
				// DragEnter offers Copy for a file drop.
				Assert.Equal(DragDropEffects.Copy, e.Effect);
				typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
				Assert.Equal(dropped, form.FirmwarePath);
			}
		}

		static IEnumerable<Control> All(Control parent)
		{
			// Every descendant control, each one followed by its own children.
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		}

		/// <summary>The device's reply decides the message: anything but a 4-byte 02 23 s 03 frame is a time-out, and a status other than '0'..'2' shows nothing.</summary>
		[Theory]
		[InlineData("\u0002\u0023\u0031\u0003", 600305217)]
		[InlineData("\u0002\u0023\u0032\u0003", 600305218)]
		[InlineData("\u0002\u0023\u0032", 600305219)]
		[InlineData("\u0002\u0023\u0034\u0003", 0)]
		public void Execute_ShowsTheDevicesReply(string reply, int message)
		{
			string file = TempFile(".img", 1024);
			// Fixed port 7601 with ReuseAddress, so a run soon after another can bind while the
			// old socket lingers.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 7601);
			listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			listener.Start();
			Thread device = new Thread(() =>
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					NetworkStream stream = client.GetStream();
					// Reads exactly the 26-byte header and the 1024-byte image before writing the
					// reply, so the reply comes only after the whole send.
					byte[] buffer = new byte[26 + 1024];
					for (int n = 0; n < buffer.Length; )
						n += stream.Read(buffer, n, buffer.Length - n);
					stream.Write(Encoding.ASCII.GetBytes(reply), 0, reply.Length);
				}
			});
			device.Start();
			try
			{
				using (FirmUpInfoForm form = Open())
				{
					List<string> shown = Execute(form, DEVICE, file);
					// Message 0 means no message box is expected at all.
					Assert.Equal(message == 0 ? new string[0] : new[] { Word(110212002) + "|" + Word(message) }, shown);
				}
			}
			finally
			{
				// Waits for the device thread to finish before the listener is stopped.
				device.Join();
				listener.Stop();
			}
		}
	}
}
