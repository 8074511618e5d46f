/*
 * Drives the admin console's main program from start to finish. Each test seeds temp data, app and
 * exe folders and points the console's static paths at them. It then starts MainApp.Main on one
 * shared STA thread and finds the forms Main opens. It fills and clicks their controls through
 * Invoke or BeginInvoke. Finally it checks the account and option files, logs and launch lines
 * that are left behind. Start sets m_main, which On-driven closes, Ended and Dispose all wait on,
 * so it must come first.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.MainConsole;
using Xunit;

namespace AdminConsole.Tests
{
	/// <summary>MainConsole's jobs, run through MainApp.Main with temp data, option and exe folders.</summary>
	public class MainConsoleTests : IDisposable
	{
		/// <summary>
		/// With this value as Main's argument the menu opens without a LoginForm, as the login test
		/// asserts. A start without arguments goes to login, or to first-time entry when no account
		/// is saved.
		/// </summary>
		const string Guid = "{3ADC1661-457E-4F7E-A367-7553C4DD543B}";
		/// <summary>
		/// A new folder name per test instance, so each test gets empty folders; Dispose deletes
		/// the whole tree.
		/// </summary>
		readonly string m_dir = Path.Combine(Path.GetTempPath(), "mc" + System.Guid.NewGuid().ToString("N"));
		readonly string m_launched;
		/// <summary>
		/// Set to a new event by each Start and signalled when that start's Main returns. It stays
		/// null in tests that never start Main, so Dispose skips its wait.
		/// </summary>
		ManualResetEvent m_main;

		public MainConsoleTests()
		{
			// The config, word lists and manual are copied from the test output into the data
			// folder, so Config can rewrite the config for one test only.
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			foreach (string d in new[] { "data", "app", "exe" })
				Directory.CreateDirectory(Path.Combine(m_dir, d));
			foreach (string f in new[] { "AdminConsoleConfig.xml", "words_Common.csv", "words_prop_editor.csv", "AdminConsoleManual.html" })
				File.Copy(Path.Combine(bin, f), Path.Combine(m_dir, "data", f));
			// These paths are statics that outlive a test, so each constructor points them at this
			// test's folders before any Start.
			SharedInstance.DataPath = Path.Combine(m_dir, "data");
			SharedInstance.AppDataPath = Path.Combine(m_dir, "app");
			MainApp.m_sExePath = Path.Combine(m_dir, "exe");
			// Clears the cached XmlCtrl statics by reflection, so the next Main reads this test's
			// config and option files rather than an earlier test's.
			foreach (string f in new[] { "m_sXmlCtrl", "m_sXmlCtrlOption" })
				typeof(MainApp).GetField(f, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			m_launched = Path.Combine(m_dir, "launched.txt");
			// Set on this process, so tools that Main starts inherit it and report to this test's
			// launch file.
			Environment.SetEnvironmentVariable("LAUNCHED_TOOL_LOG", m_launched);
		}

		public void Dispose()
		{
			// A tool still running from the temp folder keeps the menu waiting: end it by its id.
			foreach (string p in Directory.GetDirectories("/proc").Where(p => char.IsDigit(Path.GetFileName(p)[0])))
				try { if (File.ReadAllText(p + "/cmdline").Contains(m_dir)) Process.GetProcessById(int.Parse(Path.GetFileName(p))).Kill(); }
				catch (IOException) { }
			// Up to 50 waits of 200 ms, about 10 s. While Main has not returned, every open form
			// is asked to close on its own thread. Forms whose handle is already gone throw
			// InvalidOperationException, which is ignored.
			for (int i = 0; i < 50 && m_main != null && !m_main.WaitOne(200); i++)
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					try { f.BeginInvoke((Action)f.Close); } catch (InvalidOperationException) { }
			// An IOException from a file still in use is ignored, and the folder is left behind.
			try { Directory.Delete(m_dir, true); } catch (IOException) { }
		}

		/// <summary>
		/// Changes one named value in the data folder's config copy, which Main reads on the next
		/// Start.
		/// </summary>
		void Config(string name, string value)
		{
			XmlCtrl x = new XmlCtrl();
			x.Load(Path.Combine(m_dir, "data", "AdminConsoleConfig.xml"));
			x.SetXmlText(name, value);
		}

		/// <summary>
		/// Replaces the whole option file. The xml argument holds only the inner elements, e.g.
		/// "&lt;Language&gt;0&lt;/Language&gt;&lt;Log&gt;1&lt;/Log&gt;".
		/// </summary>
		void Option(string xml)
		{
			File.WriteAllText(Path.Combine(m_dir, "app", "AdminConsoleOption.xml"), "<AdminConsoleOption>" + xml + "</AdminConsoleOption>");
		}

		/// <summary>
		/// Saves an account in the app folder, so Main starts at login or the menu instead of the
		/// entry form. Save returning 0 is the success the assert expects.
		/// </summary>
		void Account(string user, string password)
		{
			AuthenticationDataClass a = new AuthenticationDataClass();
			a.PSSCT.User = user;
			a.PSSCT.Password = password;
			Assert.Equal(0, a.Save(Path.Combine(m_dir, "app")));
		}

		/// <summary>
		/// The stub path climbs three folders from the test output to the stubs project. The stub
		/// is copied under the tool's name so the menu finds that exe present.
		/// </summary>
		void Tool(string name)
		{
			string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "LaunchedTool", "bin", "LaunchedTool.exe");
			File.Copy(stub, Path.Combine(m_dir, "exe", name));
		}

		// MainApp.Main keeps its single-instance mutex to the end of its thread: every start runs on one thread.
		static readonly BlockingCollection<Action> s_ui = new BlockingCollection<Action>();
		/// <summary>
		/// A single background STA thread drains s_ui in queue order for the whole run. WinForms
		/// needs STA, and being a background thread it does not keep the test process alive.
		/// </summary>
		static MainConsoleTests()
		{
			Thread t = new Thread(() => { foreach (Action a in s_ui.GetConsumingEnumerable()) a(); }) { IsBackground = true };
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
		}

		/// <summary>
		/// Main is a non-public static method reached by reflection; args become its single
		/// string[] argument. The action is only queued, so Start returns before any form exists.
		/// The lambda sets the event made for this start even after a later Start replaces m_main.
		/// </summary>
		void Start(params string[] args)
		{
			MethodInfo main = typeof(MainApp).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			ManualResetEvent ended = m_main = new ManualResetEvent(false);
			s_ui.Add(() => { main.Invoke(null, new object[] { args }); ended.Set(); });
		}

		/// <summary>Waits for the open form of type T and runs the action on its thread.</summary>
		static T On<T>(Action<T> act = null) where T : Form
		{
			// Polls up to 300 times at 100 ms, about 30 s. The action runs through Invoke, so its
			// control changes are done before On returns. On timeout, the message lists every open
			// form with its text and its top-level controls' texts.
			for (int i = 0; i < 300; i++, Thread.Sleep(100))
			{
				T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
				if (f == null)
					continue;
				if (act != null)
					f.Invoke(act, f);
				return f;
			}
			throw new TimeoutException(typeof(T).Name + " did not open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(x => x.GetType().Name + " " + x.Text + " " + string.Join(" ", x.Controls.Cast<Control>().Select(c => c.Text)))));
		}

		static T Ctl<T>(Form f, string name) where T : Control
		{
			// Searches nested controls too; indexing [0] throws when no control has that name.
			return (T)f.Controls.Find(name, true)[0];
		}

		static void Click(Form f, string name)
		{
			// BeginInvoke rather than Invoke, so a click that opens a modal form or ends Main does
			// not block the test thread.
			f.BeginInvoke((Action)Ctl<Button>(f, name).PerformClick);
		}

		string Launched()
		{
			// Waits up to about 30 s for the launch file. If it never appears, ReadAllText throws
			// and the test fails.
			for (int i = 0; i < 300 && !File.Exists(m_launched); i++)
				Thread.Sleep(100);
			return File.ReadAllText(m_launched).Trim();
		}

		static void Gone(Form f)
		{
			// Waits up to 10 s while the form is still visible, then a fixed 300 ms more before
			// the caller reads what the form saved.
			for (int i = 0; i < 100 && f.Visible; i++)
				Thread.Sleep(100);
			Thread.Sleep(300);
		}

		bool Ended()
		{
			// Up to 10 s for Main to return; false makes the caller's assert fail.
			return m_main.WaitOne(10000);
		}

		[DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
		[DllImport("libX11")] static extern int XGetWindowAttributes(IntPtr display, IntPtr window, int[] attributes);
		[DllImport("libX11")] static extern int XCloseDisplay(IntPtr display);

		/// <summary>Whether the X server shows the window now, asked on a connection of the test's own.</summary>
		static bool OnScreen(IntPtr window)
		{
			// A null name makes XOpenDisplay use the DISPLAY environment variable, so these calls
			// need a running X server.
			IntPtr display = XOpenDisplay(IntPtr.Zero);
			int[] attributes = new int[34];	// XWindowAttributes on a 64-bit machine: map_state is its 24th int
			XGetWindowAttributes(display, window, attributes);
			XCloseDisplay(display);
			return attributes[23] == 2;	// IsViewable
		}

		[Fact]
		public void FirstStart_EntryFormRefusesAnEmptyField_SavesAccountAndOptionDefaults_OpensMenu()
		{
			// No account is saved, so Main opens the entry form. With only the user filled in, OK
			// stays disabled; once the password is typed too, OK saves and opens the menu.
			Start();
			EntryAppAccountForm entry = On<EntryAppAccountForm>(f => Ctl<TextBox>(f, "txtUser").Text = "admin");
			entry.Invoke((Action)(() => Assert.False(Ctl<Button>(entry, "btnOK").Enabled)));
			entry.Invoke((Action)(() => Ctl<TextBox>(entry, "txtPassword").Text = "pw1"));
			Click(entry, "btnOK");
			On<MainForm>();

			// The saved account must round-trip. The new option file must hold Log and
			// DirectLaunch as "0" and the same language number that SharedInstance uses.
			AuthenticationDataClass a = new AuthenticationDataClass();
			Assert.True(a.Load(Path.Combine(m_dir, "app")));
			Assert.Equal("admin pw1", a.PSSCT.User + " " + a.PSSCT.Password);
			XmlCtrl opt = new XmlCtrl();
			opt.Load(Path.Combine(m_dir, "app", MainApp.XML_ADMINOPTION_FILENAME));
			string log = null, direct = null, lang = null;
			Assert.True(opt.GetXmlText("Log", ref log) && opt.GetXmlText2("OptionCommon/DirectLaunch", ref direct) && opt.GetXmlText("Language", ref lang));
			Assert.Equal("0 0", log + " " + direct);
			Assert.False(SharedInstance.EnableLog);
			Assert.Equal(lang, ((int)SharedInstance.Language).ToString());
		}

		[Fact]
		public void Login_RefusesWrongPassword_AcceptsRight_ResetReturnsToEntry_GuidSkipsLogin()
		{
			Account("admin", "pw1");
			Start();
			LoginForm login = On<LoginForm>(f => { Ctl<TextBox>(f, "txtUser").Text = "admin"; Ctl<TextBox>(f, "txtPassword").Text = "bad"; });
			Click(login, "btnOK");
			// A fixed 500 ms for the refusal. A non-empty message label with the form still
			// visible means the wrong password was refused.
			Thread.Sleep(500);
			login.Invoke((Action)(() => Assert.NotEqual("", Ctl<Label>(login, "lblMessage").Text)));
			Assert.True(login.Visible);
			login.Invoke((Action)(() => Ctl<TextBox>(login, "txtPassword").Text = "pw1"));
			Click(login, "btnOK");
			On<MainForm>(f => f.Close());
			Assert.True(Ended());

			// Reset leads from login to the entry form. Cancelling there ends Main and leaves the
			// app folder without files, so the saved account is gone.
			Start();
			Click(On<LoginForm>(), "btnReset");
			Click(On<EntryAppAccountForm>(), "btnCancel");
			Assert.True(Ended());
			Assert.Empty(Directory.GetFiles(Path.Combine(m_dir, "app")));

			// The account removed by the reset is saved again before starting with the Guid
			// argument.
			Account("admin", "pw1");
			Start(Guid);
			On<MainForm>();
			Assert.Empty(Application.OpenForms.OfType<LoginForm>());
		}

		[Fact]
		public void Menu_ShowsVersionAndWords_EnablesButtonsOfPresentExes_ClickStartsExeWithLogAndLanguage_HiddenWhileItRuns()
		{
			// Only SendCameraCGI.exe and FirmVerUp.exe, with the files copied beside it, are
			// present. btnEditor is therefore expected to be disabled.
			Tool("SendCameraCGI.exe");
			foreach (string f in new[] { "FirmVerUp.exe", "LorvolinBusAdminConsole.dll", "words_Common.csv" })
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(m_dir, "exe", f));
			Option("<Language>0</Language><Log>1</Log>");
			Account("admin", "pw1");
			Start(Guid);
			MainForm menu = On<MainForm>();
			IntPtr window = IntPtr.Zero;
			menu.Invoke((Action)(() =>
			{
				// The handle is read on the form's thread and kept for the X query after the
				// firmware tool starts.
				window = menu.Handle;
				Assert.Contains(Application.ProductVersion, menu.Text);
				Assert.Equal("機器の一括設定", Ctl<Button>(menu, "btnCameraSend").Text);
				Assert.True(Ctl<Button>(menu, "btnCameraSend").Enabled);
				Assert.False(Ctl<Button>(menu, "btnEditor").Enabled);
				Assert.False(Ctl<Label>(menu, "lblEvaluation").Visible);
			}));
			Click(menu, "btnCameraSend");
			// The launch line reads name, log flag, language, matching the option file's Log 1 and
			// Language 0.
			Assert.Equal("SendCameraCGI.exe True Japanese", Launched());

			// The real FirmVerUp.exe loads the library beside it: its log is the first thing it writes.
			Click(menu, "btnFirmUp");
			string log = Path.Combine(m_dir, "exe", "FirmVerUp.log");
			for (int i = 0; i < 150 && !File.Exists(log); i++)
				Thread.Sleep(100);
			Assert.True(File.Exists(log));
			// While the firmware tool runs, the X server reports the menu's window as not
			// viewable.
			Assert.False(OnScreen(window));
		}

		[Fact]
		public void CamMaintenance_KeepsSaveRestoreAndManual_EvaluationShowsBanner()
		{
			// CamMaintenance cuts the menu down to download, upload and manual buttons, and
			// Evaluation shows the banner label. Only PropDownload.exe is placed, and only
			// btnDownload is expected to be enabled.
			Config("CamMaintenance", "1");
			Config("Evaluation", "1");
			Tool("PropDownload.exe");
			Start();
			MainForm menu = On<MainForm>();
			// The window manager may report the designer's size once more after the first map.
			for (int i = 0; i < 30 && 241 != (int)menu.Invoke((Func<int>)(() => menu.ClientSize.Height)); i++)
				Thread.Sleep(100);
			menu.Invoke((Action)(() =>
			{
				Assert.Equal(new[] { "btnDownload", "btnManual", "btnUpload", "lblEvaluation", "lblMainTitile" },
					menu.Controls.Cast<Control>().Select(c => c.Name).OrderBy(n => n).ToArray());
				Assert.True(Ctl<Button>(menu, "btnDownload").Enabled);
				Assert.False(Ctl<Button>(menu, "btnUpload").Enabled);
				Assert.Equal(241, menu.ClientSize.Height);
				// Each of the three buttons must be visible and lie inside the 241 pixel client
				// area.
				foreach (string n in new[] { "btnDownload", "btnUpload", "btnManual" })
					Assert.True(Ctl<Button>(menu, n).Visible && menu.ClientRectangle.Contains(Ctl<Button>(menu, n).Bounds), n);
				Assert.True(Ctl<Label>(menu, "lblEvaluation").Visible);
			}));
		}

		[Fact]
		public void ChangeUser_ChecksOldPasswordAndSavesNewAccount()
		{
			Account("admin", "pw1");
			Start(Guid);
			Click(On<MainForm>(), "btnChangeUser");
			ChangeAppAccountForm change = On<ChangeAppAccountForm>(f =>
			{
				Ctl<TextBox>(f, "txtOldPassword").Text = "bad";
				Ctl<TextBox>(f, "txtNewUser").Text = "op";
				Ctl<TextBox>(f, "txtNewPassword").Text = "pw2";
			});
			Click(change, "btnOK");
			// After 500 ms the form must still be visible, since the old password was wrong and
			// nothing should be saved yet.
			Thread.Sleep(500);
			Assert.True(change.Visible);
			change.Invoke((Action)(() => Ctl<TextBox>(change, "txtOldPassword").Text = "pw1"));
			Click(change, "btnOK");
			// Once the right old password is given the form hides, and the new user and password
			// replace the saved account.
			Gone(change);
			AuthenticationDataClass a = new AuthenticationDataClass();
			Assert.True(a.Load(Path.Combine(m_dir, "app")));
			Assert.Equal("op pw2", a.PSSCT.User + " " + a.PSSCT.Password);
		}

		[Fact]
		public void Manual_OpensTheManualOfTheDataFolder()
		{
			// Log must be 1, since the assert reads the action log in the data folder.
			Option("<Language>1</Language><Log>1</Log>");
			Account("admin", "pw1");
			Start(Guid);
			Click(On<MainForm>(), "btnManual");
			// Mono 6.8 cannot open a document through Process.Start: OpenManual then shows a message.
			string manual = Path.Combine(m_dir, "data", OpenManual.MANUAL_FILENAME), log = Path.Combine(m_dir, "data", "AdminConsoleAction.log");
			// Polls up to 10 s; ReadAllText throws if the action log was never created.
			for (int i = 0; i < 100 && !File.ReadAllText(log).Contains(manual); i++)
				Thread.Sleep(100);
			Assert.Contains("Open manual [" + manual + "]", File.ReadAllText(log));
			Assert.True(File.Exists(manual));
		}

		[Fact]
		public void PropertyEditor_SelectPropFormStartsPropEditorWithTheDestination()
		{
			// The config's "china" is expected to preselect "China", which then travels into the
			// launch line after the log flag and the English language of option 1.
			Config("CountryDestination", "china");
			Tool("PropEditor.exe");
			Option("<Language>1</Language><Log>0</Log>");
			Account("admin", "pw1");
			Start(Guid);
			Click(On<MainForm>(), "btnEditor");
			SelectPropForm select = On<SelectPropForm>();
			select.Invoke((Action)(() => Assert.Equal("China", Ctl<ComboBox>(select, "cmbDestination").SelectedItem.ToString())));
			Click(select, "btnStart");
			Assert.Equal("PropEditor.exe False English China", Launched());
		}

		[Fact]
		public void VersionCheck_GoesOnWithoutServer_ShowsBothVersionsWhenServerHasNewer()
		{
			Config("VersionCheck", "1");
			Account("admin", "pw1");
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			// A port that was free a moment ago. The proxy sends every web request to it, so on
			// the first start nothing answers and the check must still reach the menu.
			TcpPort(out int port);
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port + "/");
			try
			{
				Start(Guid);
				On<MainForm>(f => f.Close());
				Assert.True(Ended());

				HttpListener server = new HttpListener();
				server.Prefixes.Add("http://+:" + port + "/");
				server.Start();
				server.BeginGetContext(r =>
				{
					HttpListenerContext c = server.EndGetContext(r);
					byte[] body = Encoding.Unicode.GetBytes("<xml_data><Version><ADMIN>9.0.0.0</ADMIN></Version></xml_data>");
					c.Response.OutputStream.Write(body, 0, body.Length);
					c.Response.Close();
				}, null);
				Start(Guid);
				VersionUpForm up = On<VersionUpForm>();
				// The message must contain both the server's version and this build's
				// ProductVersion.
				up.Invoke((Action)(() => Assert.Equal(new[] { true, true },
					new[] { "9.0.0.0", Application.ProductVersion }.Select(Ctl<Label>(up, "lblMessage").Text.Contains))));
				Click(up, "btnOK");
				Gone(up);
				On<MainForm>(f => f.Close());
				Assert.True(Ended());
				server.Close();
			}
			finally
			{
				// DefaultWebProxy is process-wide, so it is restored even when an assert fails.
				WebRequest.DefaultWebProxy = proxy;
			}
		}

		static void TcpPort(out int port)
		{
			// Binding port 0 lets the system choose a free loopback port, which is read back and
			// released at once.
			var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
			l.Start();
			port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
		}
	}
}
