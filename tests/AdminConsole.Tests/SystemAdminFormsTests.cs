using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Stubs.CameraDevice;
using SystemAdmin;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace AdminConsole.Tests
{
	/// <summary>
	///     SystemAdmin's IP set-up, manual registration, zoom and device account forms, opened from
	///     the pages of the MainForm that MainApp builds, against stand-in devices on 127.0.0.x.
	/// </summary>
	public class SystemAdminFormsTests : IDisposable
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		readonly StandInCamera m_cam = new StandInCamera(18291) { Address = "127.0.0.61", Name = "NT304_V1", Mac = "00-80-45-00-0E-61", UserName = "ADMIN", Password = "12345" };
		readonly StandInRecorder m_rec = new StandInRecorder(18292) { Address = "127.0.0.62", PcAddress = "127.0.0.63", Name = "ND400", Mac = "00-80-45-00-0E-62", UserName = "ADMIN", Password = "12345" };

		public SystemAdminFormsTests()
		{
			SetUpLikeMain(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemAdmin.xml"));
			ProtocolBootP.TargetAddress = "127.0.0.1";
			// A search port of these tests' own, so that other test runs on the machine do not answer.
			ProtocolBootP.Port = SearchResponder.Port = 10681;
			MainApp.MyIpAddr = new InfoIpAddr(ConvertIp.ToInt("127.0.0.1"), 0, 0, null, 0, false);
			SetMask("255.0.0.0");
			MainApp.Online = true;
			MainApp.DeviceControl = new DeviceControl(0) { SearchDeviceTime = 2000 };
			MainApp.s_devicePropertyControl = new DeviceProperty();
			MainApp.EnableDownloadDeviceInformation = false;
			MainApp.s_MainFrom = new MainForm();
			MainApp.MainForm.Show();
			m_cam.Start();
			m_rec.Start();
		}

		/// <summary>Words, device tables and settings file as SystemAdmin's Main sets them up.</summary>
		internal static void SetUpLikeMain(string strSettingsFile)
		{
			SharedInstance.AppLog = new AppLogCtrl(null);
			SharedInstance.DataPath = AppDomain.CurrentDomain.BaseDirectory;
			typeof(MainApp).GetMethod("SetupWordEnvironment", Any).Invoke(null, new object[] { 1, Path.Combine(SharedInstance.DataPath, "words_system_admin.csv") });
			SADeviceProperty.CreateStaticVariableData(SharedInstance.WordingCtrl);
			typeof(MainApp).GetField("s_recString", Any).SetValue(null, new RecString(SharedInstance.WordingCtrl));
			typeof(MainApp).GetField("s_comString", Any).SetValue(null, new ComString(SharedInstance.WordingCtrl));
			MainApp.s_xmlSystemAdmin = new XmlSystemAdmin("Lorvolin SystemAdmin");
			MainApp.s_xmlSystemAdmin.Load(strSettingsFile);
		}

		public void Dispose()
		{
			m_cam.Stop();
			m_rec.Stop();
			ProtocolBootP.Port = SearchResponder.Port = 10670;
			MainApp.MainForm.Dispose();
			MainApp.s_MainFrom = null;
		}

		static void SetMask(string mask)
		{
			typeof(MainApp).GetField("s_nMySubnetMask", Any).SetValue(null, ConvertIp.ToInt(mask));
		}

		static DetectedDeviceInfoCamera Found(StandInCamera d, string ip)
		{
			return new DetectedDeviceInfoCamera { ModelName = d.Name, MacAddr = ProtocolCommon.StringToMac(d.Mac), IpAddr = ConvertIp.ToInt(ip),
				SubnetIpAddr = ConvertIp.ToInt(d.Mask), GatewayIpAddr = ConvertIp.ToInt(d.Gateway), HttpPortNo = d.Port };
		}

		/// <summary>Hands the stand-ins to the device store as the main menu's New search does (the
		///     search itself is DeviceControl's test), then starts the wizard and opens a page.</summary>
		CommonWizardUserControl SearchAndOpenPage(int nPageNo)
		{
			MainApp.DevicePropertyCtrl.AddDetectDevices(0, new System.Collections.Hashtable { { m_rec.Mac, new DetectedDeviceInfoRecorder { RecPortCamera = Found(m_rec, m_rec.Address), RecPortPC = Found(m_rec, m_rec.PcAddress) } } });
			MainApp.DevicePropertyCtrl.AddDetectDevices(1, new System.Collections.Hashtable { { m_cam.Mac, Found(m_cam, m_cam.Address) } });
			MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
			MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
			typeof(MainForm).GetMethod("StartWizard", Any).Invoke(MainApp.MainForm, null);
			Assert.True(MainApp.MainForm.ChangeWizardPage(nPageNo));
			Application.DoEvents();
			return MainApp.MainForm.WizardPageInfo.GetWizardPage(nPageNo);
		}

		/// <summary>Runs an action that opens modal forms (also from other threads); a timer hands
		///     the topmost one to each step in turn. Returns the texts of the message boxes met.</summary>
		internal static string[] Drive(Action action, params Func<Form, bool>[] steps)
		{
			var boxes = new System.Collections.Generic.List<string>();
			int next = 0;
			bool posted = false;
			DateTime end = DateTime.Now.AddSeconds(20);
			using (Timer timer = new Timer { Interval = 100 })
			{
				// Mono does not tick a timer again while its handler runs, so each step is posted
				// and runs from the form's own loop; a form it opens then gets the next ticks.
				timer.Tick += delegate
				{
					Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f.Modal || f.GetType().Name == "MessageBoxForm"));
					if (top != null && DateTime.Now > end)
					{
						// An unexpected form: note a message box's text and close it, so the test fails instead of hanging.
						FieldInfo unexpected = top.GetType().GetField("msgbox_text", Any);
						boxes.Add(unexpected != null ? (string)unexpected.GetValue(top) : top.GetType().Name);
						top.Close();
					}
					if (top == null || posted || next >= steps.Length)
						return;
					posted = true;
					top.BeginInvoke((MethodInvoker)delegate
					{
						posted = false;
						FieldInfo text = top.GetType().GetField("msgbox_text", Any);
						string strText = (text != null) ? (string)text.GetValue(top) : null;
						int i = next++;
						if (!steps[i](top))
							next = i;
						else if (strText != null)
							boxes.Add(strText);
					});
				};
				timer.Start();
				action();
				while (next < steps.Length && DateTime.Now < end)
					Pump(50);
			}
			Assert.Equal(steps.Length, next);
			return boxes.ToArray();
		}

		static void Pump(int ms)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(ms);
		}

		static Func<Form, bool> Press(string button)
		{
			return f => { (Find<Button>(f, button) ?? Find<Button>(f, null, button)).PerformClick(); return true; };
		}

		/// <summary>A step that types into the named boxes of a form of type T, then presses a button.</summary>
		static Func<Form, bool> On<T>(string button, params string[] nameValues) where T : Form
		{
			return f =>
			{
				if (!(f is T))
					return false;
				for (int i = 0; i < nameValues.Length; i += 2)
					Find<Control>(f, nameValues[i]).Text = nameValues[i + 1];
				return Press(button)(f);
			};
		}

		static string[] Ip(string prefix, string ip)
		{
			string[] o = ip.Split('.');
			return new[] { prefix + 1, o[0], prefix + 2, o[1], prefix + 3, o[2], prefix + 4, o[3] };
		}

		static T Find<T>(Control parent, string name = null, string text = null) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				if (c is T && (name == null || c.Name == name) && (text == null || c.Text == text))
					return (T)c;
				T inner = Find<T>(c, name, text);
				if (inner != null)
					return inner;
			}
			return null;
		}

		static string Word(int id)
		{
			return SharedInstance.WordingCtrl.GetWord(id);
		}

		[Fact]
		public void IpSetup_DetailFormsMoveTheStandInsByMac_BadInputGetsTheFormsMessages()
		{
			// A four-channel encoder: four cameras on one address, one row, which the page's check
			// (run when the page is opened again) lets pass without a message.
			m_cam.Name = "NT314_V5";
			CommonWizardUserControl page = null;
			Assert.Empty(Drive(() => page = SearchAndOpenPage(0)));
			ListView list = Find<ListView>(page, "lstVwDevice");
			Assert.Equal(new[] { "ND400", "NT314_V5" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

			list.Items[1].Selected = true;
			string[] gw = Ip("txtGwIP", "127.0.0.254");
			Assert.Equal(new[] { Word(40000003), Word(12700009), Word(12700009) }, Drive(Find<Button>(page, "btnDetail").PerformClick,
				On<IpSetupDetailForm>("btnSaveProperty", "txtIP4", ""), Press("OK"),
				On<IpSetupDetailForm>("btnSaveProperty", Ip("txtIP", "127.0.0.1").Concat(gw).ToArray()), Press("OK"),
				On<IpSetupDetailForm>("btnSaveProperty", Ip("txtIP", list.Items[0].SubItems[3].Text).Concat(gw).ToArray()), Press("OK")));
			Drive(Find<Button>(page, "btnDetail").PerformClick, On<IpSetupDetailForm>("btnSaveProperty", Ip("txtIP", "127.0.0.71").Concat(gw).ToArray()));
			list.Items[0].Selected = true;
			Drive(Find<Button>(page, "btnDetail").PerformClick,
				On<IpSetupDetailNd300Form>("btnSaveProperty", Ip("txtCamIP", "127.0.0.72").Concat(Ip("txtPcIP", "127.0.0.73")).Concat(gw).ToArray()));
			Assert.Equal("127.0.0.71", list.Items[1].SubItems[6].Text);

			Assert.Empty(Drive(Find<Button>(page, "btnApply").PerformClick));
			Assert.Equal("127.0.0.71", m_cam.Address);
			Assert.Equal(new[] { "127.0.0.72", "127.0.0.73" }, m_rec.Addresses());
			Assert.Equal(new[] { "127.0.0.73", "127.0.0.71" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));

			// Every loopback address answers the ping, so the free-address finder has none to offer.
			SetMask("255.255.255.252");
			Assert.Equal(new[] { Word(20990014) }, Drive(Find<Button>(page, "btnAutoAssign").PerformClick, Press("OK")));
		}

		/// <summary>A step that waits for the condition on a form of type T, then presses a button.</summary>
		static Func<Form, bool> When<T>(Func<T, bool> ready, string button) where T : Form
		{
			return f => f is T && ready((T)f) && Press(button)(f);
		}

		static T Last<T>(eSaDeviceKinds kind) where T : SADeviceProperty
		{
			return (T)MainApp.DevicePropertyCtrl.GetDeviceProperty(kind, MainApp.DevicePropertyCtrl.GetDevicePropertyCount(kind) - 1);
		}

		static void Call(object target, string method, params object[] args)
		{
			target.GetType().GetMethod(method, Any).Invoke(target, args);
		}

		[Fact]
		public void ManualRegist_RecorderCameraEncoderDecoder_ChecksRefuseBadValues_CameraShowsItsThumbnail()
		{
			SearchAndOpenPage(2);
			object menu = MainApp.MainForm.GetMenuPage(2);
			PropCamera found = Last<PropCamera>(eSaDeviceKinds.Camera);

			Assert.Equal(new[] { Word(40000001), Word(40000003) }, Drive(() => Call(menu, "OnNewRecorder", (int)ModelRecorder.ND400),
				On<ManualRegistRecForm>("btnSave", Ip("txtCamIp", "127.0.0.1")), Press("OK"),
				On<ManualRegistRecForm>("btnSave", Ip("txtCamIp", "127.0.0.81").Concat(Ip("txtPcIp", "127.0.0.82")).Concat(new[] { "txtRecHttpPortNo", "" }).ToArray()), Press("OK"),
				On<ManualRegistRecForm>("btnSave", "txtRecHttpPortNo", "80")));
			PropRecorder rec = Last<PropRecorder>(eSaDeviceKinds.Recorder);
			Assert.Equal(new[] { "127.0.0.81", "127.0.0.82" }, rec.IpAddrInfo.Select(a => ConvertIp.ToString(a.IpAddr)));
			Assert.Equal(SADeviceProperty.CreateTypes.ManualAdd, rec.CreateType);

			// An NT314 may not share the NT304's address; the encoder's multicast base comes from MulticastForm.
			string[] mult = null;
			Func<Form, bool> autoSet = f =>
			{
				Control tab = Find<ManualRegistCamTabPageMpeg>(f);
				Call(tab, "btnMulcastAutoSet_Click", null, EventArgs.Empty);
				mult = Enumerable.Range(1, 4).Select(n => Find<TextBox>(tab, "txtMultIP" + n).Text).ToArray();
				return true;
			};
			Assert.Equal(new[] { Word(40000001), Word(40000003) }, Drive(() => Call(menu, "OnNewCamera", (int)ModelCamera.NT314_V1),
				On<ManualRegistCamForm>("btnSave", Ip("txtIP", "127.0.0.61")), Press("OK"),
				autoSet, On<MulticastForm>("btnOK", "txtIP1", "10"), Press("OK"), On<MulticastForm>("btnOK", "txtIP1", "239", "txtIP2", "192"),
				On<ManualRegistCamForm>("btnSave", Ip("txtIP", "127.0.0.84").Concat(new[] { "txtCamTitle", "Gate" }).ToArray())));
			Assert.Contains(Enumerable.Range(0, MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Camera)).Select(i => (PropCamera)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Camera, i)),
				c => c.ModelNo == (int)ModelCamera.NT314_V1 && "127.0.0.84" == ConvertIp.ToString(c.IpAddrInfo.IpAddr));
			// Base 239.192, plus the encoder's channel (0), then the camera's last two octets.
			Assert.Equal(new[] { "239", "192", "0", "61" }, mult);

			Assert.Equal(new[] { Word(40000003) }, Drive(() => Call(menu, "OnNewDecoder", 0),
				On<ManualRegistDecForm>("btnSave", Ip("txtIPoctet", "127.0.0.85").Concat(new[] { "txtHttpPortNo", "0" }).ToArray()), Press("OK"),
				On<ManualRegistDecForm>("btnSave", "txtHttpPortNo", "80")));
			Assert.Equal("127.0.0.85", ConvertIp.ToString(Last<PropDecoder>(eSaDeviceKinds.Decoder).IpAddrInfo.IpAddr));

			Drive(() => Call(menu, "OnEditDevicePopup", new ToolStripMenuItem { Tag = found }, EventArgs.Empty),
				When<ManualRegistCamForm>(f => null != MainApp.DeviceControl.ThumbCamInfo.m_ThumbImage
					&& Find<PictureBox>(f, "picBxThumbnail").BackgroundImage == MainApp.DeviceControl.ThumbCamInfo.m_ThumbImage, "btnCancel"));
		}

		[Fact]
		public void InputModes_NumericTakesDigitsOnly_NoneOnlyTheGivenCharacters()
		{
			TextBoxExt box = new TextBoxExt();
			Func<char, bool> takes = c =>
			{
				KeyPressEventArgs e = new KeyPressEventArgs(c);
				typeof(TextBoxExt).GetMethod("OnKeyPress", Any).Invoke(box, new object[] { e });
				return !e.Handled;
			};
			box.SetInputMode(TextBoxExt.InputMode.Numeric);
			Assert.Equal(new[] { true, false, false, true }, "7a.\b".Select(takes));
			box.SetInputMode(TextBoxExt.InputMode.None, "abc:");
			Assert.Equal(new[] { true, true, false, false }, "a:d1".Select(takes));
		}

		[Fact]
		public void Zoom_ShowsTheCameraSnapshotFromTheStandIn()
		{
			WizardRegistCamera page = (WizardRegistCamera)SearchAndOpenPage(2);
			page.ChangeViewThumbnailList(WizardRegistCamera.ThumbnailType.AllCamera, null);
			((ThumbnailList)typeof(WizardRegistCamera).GetField("m_ThumbnailListAllCamera", Any).GetValue(page)).FocusedThumbnailCtrl(0);

			Bitmap shown = null;
			Drive(() => Call(page, "btnZoom_Click", null, EventArgs.Empty),
				When<RegCameraZoomForm>(f => null != (shown = f.ThumbnailImage), "btnClose"));
			// The stand-in answers the size the zoom asks for.
			Assert.Equal(new Size(320, 240), shown.Size);
		}

		[Fact]
		public void NewPopup_NamesEachCameraModel_TheCameraItAddsCarriesTheName()
		{
			WizardRegistCamera page = (WizardRegistCamera)SearchAndOpenPage(2);
			page.ShowPopupMenuDeviceMaint(null);
			// Mono keeps every tool strip in ToolStripManager's list; the pop-up is the visible context menu.
			ContextMenuStrip popup = ((System.Collections.Generic.List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", Any).GetValue(null))
				.Select(r => r.Target).OfType<ContextMenuStrip>().Last(m => m.Visible);
			ToolStripMenuItem cameras = (ToolStripMenuItem)((ToolStripMenuItem)popup.Items[0]).DropDownItems[1];
			Assert.Equal(12, cameras.DropDownItems.Count);
			Assert.DoesNotContain(cameras.DropDownItems.Cast<ToolStripItem>(), i => string.IsNullOrEmpty(i.Text));

			// A click closes the menu before its item acts.
			popup.Close();
			Assert.Empty(Drive(cameras.DropDownItems[0].PerformClick, On<ManualRegistCamForm>("btnSave", Ip("txtIP", "127.0.0.86").Concat(new[] { "txtCamTitle", "Door" }).ToArray())));
			// The page then reads device information in a thread that shows its progress form on the main form: let it end here.
			bool shown = false;
			for (int i = 0; i < 200 && !(shown && !Application.OpenForms.OfType<ProgressForm>().Any()); i++, Pump(10))
				shown |= Application.OpenForms.OfType<ProgressForm>().Any();
			TreeView tree = Find<TreeView>((Control)MainApp.MainForm.GetMenuPage(2), "treeAllCamera");
			Assert.Contains("NTXXX 127.0.0.86", tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
		}

		[Fact]
		public void DeviceList_AccountFormInTaskModes_WebPageElsewhere()
		{
			SearchAndOpenPage(0);
			typeof(MainForm).GetMethod("ShowTaskPage", Any).Invoke(MainApp.MainForm, new object[] { CommonDefine.eTaskTypes.UPLOAD });
			SystemStructureUserCtrl list = (SystemStructureUserCtrl)typeof(MainForm).GetField("m_SystemStructure", Any).GetValue(MainApp.MainForm);
			ListView recs = (ListView)typeof(SystemStructureUserCtrl).GetField("lstVwRecorder", Any).GetValue(list);
			recs.Items[0].Selected = true;
			PropRecorder rec = (PropRecorder)recs.Items[0].Tag;

			Drive(() => Call(list, "lstVwRecorder_DoubleClick", recs, EventArgs.Empty),
				On<UserAccountForm>("btnOK", "txtUserName", "admin2", "txtPassword", "pw2"));
			Assert.Equal(new[] { "admin2", "pw2" }, new[] { rec.LoginAdminUserName, rec.LoginAdminPassword });

			// A wrong camera password: the account form asks again, and no progress form is left open.
			ListView cams = (ListView)typeof(SystemStructureUserCtrl).GetField("m_AllCamList", Any).GetValue(list);
			Find<RadioButton>(list, "radioDispModeAllcameras").PerformClick();
			cams.Items[0].Selected = true;
			Drive(() => Call(list, "lstVwCamera_DoubleClick", cams, EventArgs.Empty),
				On<UserAccountForm>("btnOK", "txtUserName", "admin", "txtPassword", "wrong"), Press("OK"), On<UserAccountForm>("btnCancel"));
			Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is ProgressForm && f.Visible);

			// Confirm connection needs no account: its list opens the device's web page; Mono here has no handler for the address.
			typeof(MainForm).GetMethod("ShowTaskPage", Any).Invoke(MainApp.MainForm, new object[] { CommonDefine.eTaskTypes.CONFIRM_CONNECTION });
			list = (SystemStructureUserCtrl)typeof(MainForm).GetField("m_SystemStructure", Any).GetValue(MainApp.MainForm);
			recs = (ListView)typeof(SystemStructureUserCtrl).GetField("lstVwRecorder", Any).GetValue(list);
			recs.Items[0].Selected = true;
			Assert.Equal(new[] { Word(40000107) }, Drive(() => Call(list, "lstVwRecorder_DoubleClick", recs, EventArgs.Empty), Press("OK")));
		}
	}
}
