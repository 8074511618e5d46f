/*
 * Runs SystemAdmin's Main on one STA thread fed by a blocking queue and drives its forms through
 * steps that a WinForms timer polls every 200 ms. Each step gets the list of open forms and
 * returns true to let the next step run. An exception or about 60 s without finishing records an
 * error and closes every form, so Main returns and RunMain rethrows on the test thread. Most tests
 * first start MainConsole as a mono child process, and Dispose kills it again. Helpers find
 * controls depth-first by name, type or text and click buttons on the first visible form.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using SystemAdmin;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace AdminConsole.Tests
{
	/// <summary>
	///     SystemAdmin.exe's start, main menu and wizard frame, driven through MainApp.Main as the
	///     main console starts it ("False English"). Main runs on one thread for all tests, because
	///     its start-up mutex is never released while the process lives.
	/// </summary>
	public class SystemAdminStartTests : IDisposable
	{
		/// <summary>
		/// Built when the class is first used; actions run one after another on that thread, so two
		/// RunMain calls never overlap.
		/// </summary>
		static readonly BlockingCollection<Action> s_uiQueue = StartUiThread();
		static string BinPath { get { return AppDomain.CurrentDomain.BaseDirectory; } }
		/// <summary>
		/// Set only when this test started MainConsole itself; a console that was already running
		/// stays null here, so StopMainConsole leaves it alone.
		/// </summary>
		Process m_console;

		public void Dispose()
		{
			StopMainConsole();
		}

		[Fact]
		public void Start_WithoutMainConsole_TellsToStartFromTheMainConsoleAndEnds()
		{
			StopMainConsole();
			Assert.False(CmnApp.IsAliveMainConsole(), "another MainConsole runs on this machine");
			string text = null;
			// The step keeps failing until a message box has been closed; Main then ends without
			// ever creating MainForm.
			RunMain(forms => (text = CloseMessageBox(forms)) != null);
			Assert.Equal(Word(40000212), text);
			Assert.Null(MainApp.MainForm);
		}

		[Fact]
		public void Start_CancelledCardChoiceEndsQuietly_ChosenCardOpensTheMenu_SearchTimeSavedOnExit()
		{
			NetworkInterfaceInfo[] cards = null;
			Network.GetNetworkCardInfo(ref cards);
			int pick = cards.Length - 1;
			StartMainConsole();

			// Cancelling is tried only when there is more than one card to choose from; SelectCard
			// below also copes with the choice form not appearing at all.
			if (cards.Length > 1)
			{
				bool sawMessage = false;
				RunMain(forms => { sawMessage |= CloseMessageBox(forms) != null; return Click(forms.OfType<SelectNetworkCardForm>(), "Cancel"); });
				Assert.False(sawMessage);
				Assert.Null(MainApp.MainForm);
			}

			// Kept so the finally block can restore the file after Main writes the new search time
			// into it on exit.
			string xml = File.ReadAllText(Path.Combine(BinPath, "SystemAdmin.xml"));
			try
			{
				RunMain(forms => SelectCard(forms, pick),
					forms => { MainApp.DeviceControl.SearchDeviceTime = 4321; return Click(new[] { Menu(forms) }, "btnClose"); });
				Assert.Equal(cards[pick].IPv4Address, MainApp.MyIpAddr.IpAddr);
				Assert.Contains("<SearchDeviceTime>4321</SearchDeviceTime>", File.ReadAllText(Path.Combine(BinPath, "SystemAdmin.xml")));
			}
			finally
			{
				File.WriteAllText(Path.Combine(BinPath, "SystemAdmin.xml"), xml);
			}
		}

		[Fact]
		public void MainMenu_EachLinkReachesItsTask()
		{
			StartMainConsole();
			var reached = new List<string>();
			Func<List<Form>, bool> menuShown = forms => forms.OfType<MainMenuForm>().Any(f => f.Owner == MainApp.MainForm && f.Visible);
			// Posted with BeginInvoke so the link's handler, which may open modal forms, runs
			// after the tick instead of inside it; the step itself succeeds at once.
			Func<int, Func<List<Form>, bool>> click = id => forms => { Menu(forms).BeginInvoke((MethodInvoker)delegate { Menu(forms).ClickedLinkBtnCallbak(id); }); return true; };
			var steps = new List<Func<List<Form>, bool>> { forms => SelectCard(forms, 0), menuShown };
			foreach (int task in new[] { 4, 5, 6, 7, 16 })
			{
				steps.Add(click(task));
				// The " list" suffix records whether the task screen showed its Execute button,
				// then the task is closed to get back to the menu.
				steps.Add(forms => { reached.Add(MainApp.MainForm.CurrentTask + (FindControl(MainApp.MainForm, "btnExecute").Visible ? " list" : "")); return Click(new[] { MainApp.MainForm }, "btnTaskClose"); });
				steps.Add(menuShown);
			}
			steps.Add(forms => { MainApp.DeviceControl.SearchDeviceTime = 0; return click(0)(forms); });
			// A negative page number means the wizard has not opened yet, so the step waits.
			steps.Add(forms => { if (MainApp.MainForm.WizardPageInfo.ActivePageNo < 0) return false; reached.Add("NEW page " + MainApp.MainForm.WizardPageInfo.ActivePageNo); return Click(new[] { MainApp.MainForm }, "btnMainMenu"); });
			steps.Add(menuShown);
			steps.Add(click(8));
			steps.Add(forms => { UserAccountForm dlg = forms.OfType<UserAccountForm>().FirstOrDefault(); if (dlg == null) return false; reached.Add("user " + dlg.UserName); return Click(new[] { dlg }, "btnCancel"); });
			steps.Add(click(2));
			steps.Add(forms => { Form dlg = forms.FirstOrDefault(f => f.GetType().Name == "DialogForm"); if (dlg == null) return false; reached.Add("open"); return Click(new[] { dlg }, "Cancel"); });
			steps.Add(menuShown);
			steps.Add(forms => Click(new[] { Menu(forms) }, "btnClose"));
			RunMain(steps.ToArray());

			Assert.Equal(new[] { "GET_LOG list", "CONFIRM_CONNECTION list", "UPLOAD list", "DOWNLOAD list", "FORMAT_SD list", "NEW page 0", "user ADMIN", "open" }, reached);
			Assert.False(MainApp.MainForm.Visible);
		}

		[Fact]
		public void Wizard_HeadersSwitchPages_AFailingCheckInputDataKeepsThePage()
		{
			StartMainConsole();
			var pages = new List<int>();
			string error = null;
			MultiPageMenu multi = null;
			Control adminName = null;
			RunMain(forms => SelectCard(forms, 0),
				forms => { MainApp.DeviceControl.SearchDeviceTime = 0; Menu(forms).ClickedLinkBtnCallbak(0); return true; },
				forms =>
				{
					multi = (MultiPageMenu)FindControl(MainApp.MainForm, null, typeof(MultiPageMenu));
					// Headers 1 and 5 open pages 2 and 6, as the first two expected values below
					// show.
					foreach (int row in new[] { 1, 5 })
					{
						multi.BtnClickedCallbak(row);
						pages.Add(MainApp.MainForm.WizardPageInfo.ActivePageNo);
					}
					adminName = FindControl(MainApp.MainForm.WizardPageInfo.GetWizardPage(6), "txtAdminName");
					adminName.Text = "abc";
					// Posted because the failing check opens a modal message box; the next step
					// closes it.
					multi.BeginInvoke((MethodInvoker)delegate { multi.BtnClickedCallbak(0); });
					return true;
				},
				forms => (error = CloseMessageBox(forms)) != null,
				forms =>
				{
					pages.Add(MainApp.MainForm.WizardPageInfo.ActivePageNo);
					adminName.Text = "admin1";
					multi.BtnClickedCallbak(0);
					pages.Add(MainApp.MainForm.WizardPageInfo.ActivePageNo);
					MainApp.MainForm.Close();
					return true;
				});

			// 2 and 6 from the headers, 6 again after "abc" is refused, then 0 once "admin1"
			// passes the check.
			Assert.Equal(new[] { 2, 6, 6, 0 }, pages);
			Assert.NotNull(error);
			Assert.Equal(0, multi.ActivePageNo);
		}

		[Fact]
		public void Start_WritesItsLogBesideItsDataOnlyWithLoggingOn()
		{
			StartMainConsole();
			string log = Path.Combine(BinPath, "SystemAdmin.log");
			File.Delete(log);
			RunMain(forms => SelectCard(forms, 0), forms => Click(new[] { Menu(forms) }, "btnClose"));
			Assert.False(File.Exists(log));
			// The first argument "True" turns logging on; the earlier run with "False" must leave
			// no log.
			RunMain("True", forms => SelectCard(forms, 0), forms => Click(new[] { Menu(forms) }, "btnClose"));
			Assert.Contains("Starting : Start success.", File.ReadAllText(log));
			File.Delete(log);
		}

		#region helpers
		static MainMenuForm Menu(List<Form> forms)
		{
			return forms.OfType<MainMenuForm>().First(f => f.Owner == MainApp.MainForm);
		}

		static string Word(int id)
		{
			return CmnApp.WordCtrl.GetWord(id);
		}

		static void RunMain(params Func<List<Form>, bool>[] steps)
		{
			RunMain("False", steps);
		}

		/// <summary>Runs Main(strLog, "English"); each step sees the open forms every 200 ms until it returns true.</summary>
		static void RunMain(string strLog, params Func<List<Form>, bool>[] steps)
		{
			Exception error = null;
			var done = new ManualResetEvent(false);
			SharedInstance.DataPath = BinPath;
			// Main reads the word file from a path fixed when MainApp is first touched (maybe by another test).
			typeof(MainApp).GetField("STR_WORD_FILE", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(BinPath, "words_system_admin.csv"));
			// Main loads SystemAdmin.xml only when no other test has left a settings instance.
			MainApp.s_xmlSystemAdmin = null;
			// The whole run happens on the UI thread; the test thread blocks on done until Main
			// has returned.
			s_uiQueue.Add(() =>
			{
				MainApp.s_MainFrom = null;
				int step = 0, ticks = 0;
				bool busy = false;
				var timer = new Timer { Interval = 200 };
				timer.Tick += (s, e) =>
				{
					// Keeps a tick that fires while a step is still running from starting that
					// step again.
					if (busy)
						return;
					List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
					busy = true;
					try
					{
						// A step returning false is retried on the next tick with a fresh list of
						// forms.
						if (step < steps.Length && steps[step](forms))
							step++;
					}
					catch (Exception ex)
					{
						error = error ?? ex;
						// Stops any further steps once something has failed.
						step = steps.Length;
					}
					busy = false;
					// 300 ticks at 200 ms each is about 60 s.
					if (++ticks > 300 && error == null)
						error = new TimeoutException("stuck at step " + step);
					// Closing every form lets Main's message loop end so the run can finish and
					// report.
					if (error != null)
						forms.ForEach(f => f.Close());
				};
				timer.Start();
				try
				{
					// Main is private and static; its arguments are the logging switch and the
					// language.
					typeof(MainApp).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { strLog, "English" } });
				}
				catch (Exception ex)
				{
					error = error ?? ex;
				}
				timer.Dispose();
				done.Set();
			});
			done.WaitOne();
			if (error != null)
				throw new Exception("SystemAdmin run failed", error);
		}

		static BlockingCollection<Action> StartUiThread()
		{
			var queue = new BlockingCollection<Action>();
			var thread = new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); }) { IsBackground = true };
			// WinForms forms and message loops need a single-threaded apartment.
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			return queue;
		}

		static bool SelectCard(List<Form> forms, int index)
		{
			SelectNetworkCardForm card = forms.OfType<SelectNetworkCardForm>().FirstOrDefault();
			// With no card form open, the step succeeds once the menu owned by MainForm is shown,
			// and otherwise waits.
			if (card == null)
				return MainApp.MainForm != null && forms.OfType<MainMenuForm>().Any(f => f.Owner == MainApp.MainForm);
			((ListBox)FindControl(card, null, typeof(ListBox))).SelectedIndex = index;
			return Click(new[] { card }, "OK");
		}

		/// <summary>Closes a message box and returns its text (null when none is open).</summary>
		static string CloseMessageBox(List<Form> forms)
		{
			Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
			if (box == null)
				return null;
			// The box's text is read from its private field before it is closed.
			string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
			box.Close();
			return text;
		}

		/// <summary>Clicks the button of the first form found by name or text.</summary>
		static bool Click(IEnumerable<Form> forms, string button)
		{
			// No visible form yet makes the step return false, so it is tried again on the next
			// tick.
			Form form = forms.FirstOrDefault(f => f.Visible);
			if (form == null)
				return false;
			// A control with this name comes first; otherwise the first Button whose text matches
			// is used.
			Button btn = (Button)(FindControl(form, button) ?? FindControl(form, null, typeof(Button), button));
			btn.PerformClick();
			return true;
		}

		static Control FindControl(Control parent, string name, Type type = null, string text = null)
		{
			foreach (Control c in parent.Controls)
			{
				// A name match alone is enough; otherwise the control must be of the given type
				// and, when text is given, carry that text.
				if ((name != null && c.Name == name) || (type != null && type.IsInstanceOfType(c) && (text == null || c.Text == text)))
					return c;
				Control found = FindControl(c, name, type, text);
				if (found != null)
					return found;
			}
			return null;
		}

		void StartMainConsole()
		{
			// An already running console is reused and m_console stays null, so it is never killed
			// by this class.
			if (CmnApp.IsAliveMainConsole())
				return;
			m_console = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(BinPath, "MainConsole.exe") + "\"") { UseShellExecute = false });
			// Waits up to 50 × 100 ms, that is 5 s, for the console to be seen, and then goes on
			// in any case.
			for (int i = 0; i < 50 && !CmnApp.IsAliveMainConsole(); i++)
				Thread.Sleep(100);
		}

		void StopMainConsole()
		{
			if (m_console == null)
				return;
			// Waiting for exit makes sure the next test no longer finds this console alive.
			m_console.Kill();
			m_console.WaitForExit();
			m_console = null;
		}
		#endregion
	}
}
