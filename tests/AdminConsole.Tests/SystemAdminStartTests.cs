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
		static readonly BlockingCollection<Action> s_uiQueue = StartUiThread();
		static string BinPath { get { return AppDomain.CurrentDomain.BaseDirectory; } }
		Process m_console;

		public void Dispose()
		{
			StopMainConsole();
		}

		[Fact]
		public void Start_WithoutMainConsole_TellsToStartFromTheMainConsoleAndEnds()
		{
			StopMainConsole();
			string text = null;
			RunMain(forms => (text = CloseMessageBox(forms)) != null);
			Assert.Equal(Word(40000212), text);
			Assert.Null(MainApp.MainForm);
		}

		[Fact]
		public void Start_CancelledCardChoiceEndsQuietly_ChosenCardOpensTheMenu_SearchTimeSavedOnExit()
		{
			NetworkInterfaceInfo[] cards = null;
			Network.GetNetworkCardInfo(ref cards);
			Assert.True(cards.Length > 1, "the card choice needs two network cards");
			int loop = Array.FindIndex(cards, c => (c.IPv4Address & 0xFF) == 127);
			StartMainConsole();

			bool sawMessage = false;
			RunMain(forms => { sawMessage |= CloseMessageBox(forms) != null; return Click(forms.OfType<SelectNetworkCardForm>(), "Cancel"); });
			Assert.False(sawMessage);
			Assert.Null(MainApp.MainForm);

			string xml = File.ReadAllText(Path.Combine(BinPath, "SystemAdmin.xml"));
			try
			{
				RunMain(forms => SelectCard(forms, loop),
					forms => { MainApp.DeviceControl.SearchDeviceTime = 4321; return Click(forms.OfType<MainMenuForm>(), "btnClose"); });
				Assert.Equal(cards[loop].IPv4Address, MainApp.MyIpAddr.IpAddr);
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
			Func<List<Form>, bool> menu = forms => forms.OfType<MainMenuForm>().Any(f => f.Visible);
			var steps = new List<Func<List<Form>, bool>> { forms => SelectCard(forms, 0), menu };
			foreach (int task in new[] { 4, 5, 6, 7, 16 })
			{
				int t = task;
				steps.Add(forms => { ((MainMenuForm)forms.First(f => f is MainMenuForm)).ClickedLinkBtnCallbak(t); return true; });
				steps.Add(forms => { reached.Add(MainApp.MainForm.CurrentTask + (FindControl(MainApp.MainForm, "btnExecute").Visible ? " list" : "")); return Click(new[] { MainApp.MainForm }, "btnTaskClose"); });
				steps.Add(menu);
			}
			steps.Add(forms => { ((MainMenuForm)forms.First(f => f is MainMenuForm)).ClickedLinkBtnCallbak(0); return true; });
			steps.Add(forms => { reached.Add("NEW page " + MainApp.MainForm.WizardPageInfo.ActivePageNo); return Click(new[] { MainApp.MainForm }, "btnMainMenu"); });
			steps.Add(menu);
			steps.Add(forms => { ((MainMenuForm)forms.First(f => f is MainMenuForm)).BeginInvoke((MethodInvoker)delegate { ((MainMenuForm)forms.First(f => f is MainMenuForm)).ClickedLinkBtnCallbak(8); }); return true; });
			steps.Add(forms => { UserAccountForm dlg = forms.OfType<UserAccountForm>().FirstOrDefault(); if (dlg == null) return false; reached.Add("user " + dlg.UserName); return Click(new[] { dlg }, "btnCancel"); });
			steps.Add(forms => { ((MainMenuForm)forms.First(f => f is MainMenuForm)).BeginInvoke((MethodInvoker)delegate { ((MainMenuForm)forms.First(f => f is MainMenuForm)).ClickedLinkBtnCallbak(2); }); return true; });
			steps.Add(forms => { Form dlg = forms.FirstOrDefault(f => f.GetType().Name.Contains("FileDialog")); if (dlg == null) return false; reached.Add("open"); dlg.Close(); return true; });
			steps.Add(menu);
			steps.Add(forms => Click(forms.OfType<MainMenuForm>(), "btnClose"));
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
				forms => { ((MainMenuForm)forms.First(f => f is MainMenuForm)).ClickedLinkBtnCallbak(0); return true; },
				forms =>
				{
					multi = (MultiPageMenu)FindControl(MainApp.MainForm, null, typeof(MultiPageMenu));
					multi.BtnClickedCallbak(5);
					pages.Add(MainApp.MainForm.WizardPageInfo.ActivePageNo);
					multi.BtnClickedCallbak(1);
					pages.Add(MainApp.MainForm.WizardPageInfo.ActivePageNo);
					multi.BtnClickedCallbak(5);
					adminName = FindControl(MainApp.MainForm.WizardPageInfo.GetWizardPage(6), "txtAdminName");
					adminName.Text = "abc";
					multi.BeginInvoke((MethodInvoker)delegate { multi.BtnClickedCallbak(0); });
					return true;
				},
				forms => (error = CloseMessageBox(forms)) != null,
				forms => { pages.Add(MainApp.MainForm.WizardPageInfo.ActivePageNo); adminName.Text = "admin1"; multi.BtnClickedCallbak(0); pages.Add(MainApp.MainForm.WizardPageInfo.ActivePageNo); return true; },
				forms => { MainApp.MainForm.Close(); return true; });

			Assert.Equal(new[] { 6, 2, 6, 0 }, pages);
			Assert.NotNull(error);
			Assert.Equal(6, multi.ActivePageNo == 0 ? 6 : -1);
		}

		#region helpers
		static string Word(int id)
		{
			return CmnApp.WordCtrl.GetWord(id);
		}

		/// <summary>Runs Main("False", "English"); each step sees the open forms every 200 ms until it returns true.</summary>
		static void RunMain(params Func<List<Form>, bool>[] steps)
		{
			Exception error = null;
			var done = new ManualResetEvent(false);
			SharedInstance.DataPath = BinPath;
			s_uiQueue.Add(() =>
			{
				MainApp.s_MainFrom = null;
				int step = 0, ticks = 0;
				var timer = new Timer { Interval = 200 };
				timer.Tick += (s, e) =>
				{
					List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
					try
					{
						if (step < steps.Length && steps[step](forms))
							step++;
					}
					catch (Exception ex)
					{
						error = error ?? ex;
						step = steps.Length;
					}
					if (++ticks > 150 && error == null)
						error = new TimeoutException("stuck at step " + step);
					if (error != null)
						forms.ForEach(f => f.Close());
				};
				timer.Start();
				try
				{
					typeof(MainApp).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "False", "English" } });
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
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			return queue;
		}

		static bool SelectCard(List<Form> forms, int index)
		{
			SelectNetworkCardForm card = forms.OfType<SelectNetworkCardForm>().FirstOrDefault();
			if (card == null)
				return forms.OfType<MainMenuForm>().Any();
			((ListBox)FindControl(card, null, typeof(ListBox))).SelectedIndex = index;
			return Click(new[] { card }, "OK");
		}

		/// <summary>Closes a message box and returns its text (null when none is open).</summary>
		static string CloseMessageBox(List<Form> forms)
		{
			Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
			if (box == null)
				return null;
			string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
			box.Close();
			return text;
		}

		/// <summary>Clicks the button of the first form found by name or text.</summary>
		static bool Click(IEnumerable<Form> forms, string button)
		{
			Form form = forms.FirstOrDefault(f => f.Visible);
			if (form == null)
				return false;
			Button btn = (Button)(FindControl(form, button) ?? form.Controls.Cast<Control>().First(c => c is Button && c.Text == button));
			btn.PerformClick();
			return true;
		}

		static Control FindControl(Control parent, string name, Type type = null)
		{
			foreach (Control c in parent.Controls)
			{
				if ((name != null && c.Name == name) || (type != null && type.IsInstanceOfType(c)))
					return c;
				Control found = FindControl(c, name, type);
				if (found != null)
					return found;
			}
			return null;
		}

		void StartMainConsole()
		{
			if (CmnApp.IsAliveMainConsole())
				return;
			m_console = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(BinPath, "MainConsole.exe") + "\"") { UseShellExecute = false });
			for (int i = 0; i < 50 && !CmnApp.IsAliveMainConsole(); i++)
				Thread.Sleep(100);
		}

		void StopMainConsole()
		{
			if (m_console == null)
				return;
			m_console.Kill();
			m_console.WaitForExit();
			m_console = null;
		}
		#endregion
	}
}
