using System;
using System.Collections;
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

namespace AdminConsole.Tests
{
	/// <summary>
	///     SystemAdmin's wizard pages (camera registration, schedule, emergency recording, date and
	///     time, users) in the MainForm that MainApp builds, with the device store and words as Main
	///     sets them up.
	/// </summary>
	public class SystemAdminPagesTests : IDisposable
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		StandInRecorder m_device;

		public SystemAdminPagesTests()
		{
			SystemAdminFormsTests.SetUpLikeMain(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemAdmin.xml"));
			// The test devices have no subnet mask: with none on this PC either, the IP set-up page
			// counts them in this PC's subnet.
			MainApp.MyIpAddr = new InfoIpAddr(ConvertIp.ToInt("127.0.0.1"), 0, 0, null, 0, false);
			typeof(MainApp).GetField("s_nMySubnetMask", Any).SetValue(null, 0);
			MainApp.DeviceControl = new DeviceControl(0);
			MainApp.s_devicePropertyControl = new DeviceProperty();
			MainApp.EnableDownloadDeviceInformation = false;
			MainApp.Online = true;
			MainApp.s_MainFrom = new MainForm();
			MainApp.MainForm.Show();
		}

		public void Dispose()
		{
			m_device?.Stop();
			MainApp.MainForm.Dispose();
			MainApp.s_MainFrom = null;
		}

		static DetectedDeviceInfoCamera Found(string model, int lastOctet, int port = 80)
		{
			DetectedDeviceInfoCamera d = new DetectedDeviceInfoCamera();
			d.ModelName = model;
			d.IpAddr = ConvertIp.ToInt("127.0.0." + lastOctet);
			d.MacAddr = new byte[] { 0x02, 0, 0, 0, 0, (byte)lastOctet };
			d.HttpPortNo = port;
			return d;
		}

		/// <summary>Adds a found recorder or camera as the search hands them to the store.</summary>
		static T Add<T>(string model, int lastOctet, int port = 80) where T : SADeviceProperty
		{
			bool rec = typeof(T) == typeof(PropRecorder);
			object found = rec ? (object)new DetectedDeviceInfoRecorder { RecPortCamera = Found(model, lastOctet, port), RecPortPC = Found(model, lastOctet + 100, port) } : Found(model, lastOctet, port);
			MainApp.DevicePropertyCtrl.AddDetectDevices(rec ? 0 : 1, new Hashtable { { lastOctet, found } });
			eSaDeviceKinds kind = rec ? eSaDeviceKinds.Recorder : eSaDeviceKinds.Camera;
			return (T)MainApp.DevicePropertyCtrl.GetDeviceProperty(kind, MainApp.DevicePropertyCtrl.GetDevicePropertyCount(kind) - 1);
		}

		/// <summary>Runs an action that opens modal forms with SystemAdminFormsTests' driver: it posts
		///     each step to the topmost form, so the step runs outside the timer's tick (Mono does not
		///     tick the timer again during a modal loop the tick opens), and after 20 s it closes the
		///     forms left, so the test fails instead of hanging. Returns the message boxes' texts.</summary>
		static string[] Drive(Action action, params Func<Form, bool>[] steps)
		{
			return SystemAdminFormsTests.Drive(action, steps);
		}

		/// <summary>A step that clicks the button with this name or text on the top form.</summary>
		static Func<Form, bool> Press(string button)
		{
			return f =>
			{
				Button btn = Find<Button>(f, button) ?? Find<Button>(f, null, button);
				if (btn != null)
					btn.PerformClick();
				return btn != null;
			};
		}

		/// <summary>A step that fills a dialog of type T and then presses its button.</summary>
		static Func<Form, bool> On<T>(Action<T> fill, string button) where T : Form
		{
			return f => f is T && Press(button)(Fill(f, fill));
		}

		static Form Fill<T>(Form f, Action<T> fill) where T : Form
		{
			fill((T)f);
			return f;
		}

		static void Call(object target, string method, params object[] args)
		{
			target.GetType().GetMethod(method, Any, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
		}

		/// <summary>Registers a camera on the recorder's next free channel and marks it for emergency
		///     recording, as the drop's UpdateRegisteredCameraProperty does (whose tables hold the
		///     recorder models 0 to 3 only).</summary>
		static void Regist(PropRecorder rec, PropCamera cam)
		{
			rec.EmergencyRecRate[MainApp.DevicePropertyCtrl.RegistCamera(rec, cam)].m_bEmergencyRecording = true;
		}

		/// <summary>Starts a stand-in recorder on the addresses and port the store holds for a recorder (FTP on port 21,
		///     where the upload sends it), with the account that found devices take.</summary>
		void StartDevice(PropRecorder rec)
		{
			m_device = new StandInRecorder(rec.SameSubnet.HttpPortNo) { Address = ConvertIp.ToString(rec.IpAddrInfo[0].IpAddr), PcAddress = ConvertIp.ToString(rec.SameSubnet.IpAddr),
				Name = rec.ModelName, UserName = "ADMIN", Password = "12345", FtpPort = 21 };
			m_device.Start();
		}

		/// <summary>Runs the main menu's Confirm connection (which marks an answering recorder as reachable, as the
		///     upload wants it) and Upload on the recorders; returns the settings that the stand-in got.</summary>
		string Upload()
		{
			DeviceInfo[] recs = MainApp.DevicePropertyCtrl.GetTargetDeviceInfoCollection().Where(d => d.DeviceType == 0).ToArray();
			Drive(() => MainApp.MainForm.RunDeviceTask(CommonDefine.eTaskTypes.CONFIRM_CONNECTION, recs), Press("OK"));
			Drive(() => MainApp.MainForm.RunDeviceTask(CommonDefine.eTaskTypes.UPLOAD, recs), Press("OK"));
			return m_device.Settings.TryGetValue("0", out string text) ? text : string.Empty;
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

		/// <summary>Updates the pages and starts the wizard as the main menu's New does after its
		///     search, then opens a page as its menu header does and lets the page's Load run.</summary>
		static T OpenPage<T>(int pageNo) where T : CommonWizardUserControl
		{
			Application.DoEvents();
			MainApp.MainForm.UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
			MainApp.MainForm.UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
			typeof(MainForm).GetMethod("StartWizard", Any).Invoke(MainApp.MainForm, null);
			Assert.True(MainApp.MainForm.ChangeWizardPage(pageNo));
			Application.DoEvents();
			return (T)MainApp.MainForm.WizardPageInfo.GetWizardPage(pageNo);
		}

		[Fact]
		public void RegistPage_DownloadsInfoAndThumbnails_RemovesUnsupportedDevicesWithTheMessage()
		{
			PropCamera cam = Add<PropCamera>("NT304_V1", 80, 18095);
			StandInCamera device = new StandInCamera(18095) { Address = "127.0.0.80", Name = "NT304_V1", Mac = "02-00-00-00-00-50", UserName = "ADMIN", Password = "12345", Version = "2.10" };
			Add<PropRecorder>("WJ_HD316", 81);
			device.Start();
			try
			{
				// The page downloads the devices the search added when it opens, as the program's default has it.
				MainApp.EnableDownloadDeviceInformation = true;
				WizardRegistCamera page = null;
				string[] boxes = Drive(() =>
				{
					page = OpenPage<WizardRegistCamera>(2);
					bool shown = false;
					for (int i = 0; i < 400 && !(shown && !Application.OpenForms.OfType<ProgressForm>().Any()); i++)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(50);
						shown |= Application.OpenForms.OfType<ProgressForm>().Any();
					}
				}, Press("OK"));
				Assert.Equal(new[] { Word(200105) + Environment.NewLine + "127.0.0.81" }, boxes);
				Assert.Equal(0, MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Recorder));
				cam = (PropCamera)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Camera, 0);
				Assert.Equal("2.10", cam.Version);
				ThumbnailUserCtrl thumb = ((ThumbnailList)typeof(WizardRegistCamera).GetField("m_ThumbnailListAllCamera", Any).GetValue(page)).GetThumbCtrl(0);
				// The stand-in's snapshot, not the 16 x 16 default or error image.
				Assert.Equal(new System.Drawing.Size(160, 120), thumb.Image.Size);
				Assert.Single(Find<Panel>(page, "pnlThumbnailList").Controls.Cast<Control>().Where(c => c.Visible));
				TreeNode node = Find<TreeView>(MainApp.MainForm.GetMenuPage(2), "treeAllCamera").Nodes[0].Nodes[0];
				Assert.Equal(MainApp.MainForm.GetDeviceImageIndex((int)CommonDefine.eDeviceType.CAMERA, cam.ModelNo, (int)MenuPageThumbnail.eDeviceTimeState.UNKNOWN), node.ImageIndex);
			}
			finally
			{
				device.Stop();
			}
		}

		[Fact]
		public void RegistCamera_DropOnRecorderRegistersIt_DropBackOnCameraListUnregistersIt()
		{
			PropRecorder rec = Add<PropRecorder>("ND300", 20);
			PropCamera cam = Add<PropCamera>("NT304_V1", 21);
			WizardRegistCamera page = OpenPage<WizardRegistCamera>(2);
			MenuPageRegistCamera menu = (MenuPageRegistCamera)MainApp.MainForm.GetMenuPage(2);
			TreeView recTree = Find<TreeView>(menu, "treeRecorder");
			TreeView camTree = Find<TreeView>(menu, "treeAllCamera");
			TreeNode recNode = recTree.Nodes[0].Nodes[0];
			Assert.Single(camTree.Nodes[0].Nodes.Cast<TreeNode>());

			page.OnDragDrop(recNode, rec, new RegCameraDragData(RegCameraDragData.eDragTarget.CAM_TREE_ITEM, null, cam));
			Assert.True(rec.RegistCamera[0].m_bRegistCamera);
			Assert.Equal(cam.IpAddrInfo.IpAddr, rec.RegistCamera[0].IpAddrInfo.IpAddr);
			Assert.Single(recTree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>());

			RegCameraDragData back = new RegCameraDragData(RegCameraDragData.eDragTarget.THUMB_ITEM, rec, cam, 0);
			camTree.GetType().GetMethod("UnregistCamera").Invoke(camTree, new object[] { back });
			Assert.False(rec.RegistCamera[0].m_bRegistCamera);
			Assert.Empty(recTree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>());

			// The same camera dropped on the recorder's third thumbnail slot takes that channel.
			ThumbnailUserCtrl slot = page.GetThumbnailCtrl(rec, 2);
			DataObject data = new DataObject(new RegCameraDragData(RegCameraDragData.eDragTarget.CAM_TREE_ITEM, null, cam));
			slot.OnDragDrop(slot, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
			Assert.True(rec.RegistCamera[2].m_bRegistCamera);
			Assert.Same(cam, slot.CameraProperty);
		}

		[Fact]
		public void TreeMenu_EditOpensTheDeviceForm_DeleteAsksFirstAndRemovesTheCameraEverywhere()
		{
			PropRecorder rec = Add<PropRecorder>("ND300", 30);
			PropCamera cam = Add<PropCamera>("NT304_V1", 31);
			Assert.Equal(0, MainApp.DevicePropertyCtrl.RegistCamera(rec, cam));
			OpenPage<WizardRegistCamera>(2);
			MenuPageRegistCamera menu = (MenuPageRegistCamera)MainApp.MainForm.GetMenuPage(2);
			TreeView camTree = Find<TreeView>(menu, "treeAllCamera");
			ToolStripMenuItem item = new ToolStripMenuItem { Tag = cam };

			Drive(() => Call(menu, "OnEditDevicePopup", item, EventArgs.Empty), On<ManualRegistCamForm>(f => { }, "Cancel"));
			Assert.Equal(new[] { Word(200371) }, Drive(() => Call(menu, "OnDelDevicePopup", item, EventArgs.Empty), Press("Cancel")));
			Assert.Equal(1, MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Camera));

			Drive(() => Call(menu, "OnDelDevicePopup", item, EventArgs.Empty), Press("OK"));
			Assert.Equal(0, MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Camera));
			Assert.False(rec.RegistCamera[0].m_bRegistCamera);
			Assert.Empty(camTree.Nodes[0].Nodes.Cast<TreeNode>());
		}

		[Fact]
		public void Schedule_RowsProgramsAndBuzzerReachTheRecorder_EmptyAndOverlappingRowsAreRefused()
		{
			PropRecorder rec = Add<PropRecorder>("WJ_HD316", 40, 18340);
			StartDevice(rec);
			Regist(rec, Add<PropCamera>("NT304_V1", 41));
			WizardScheduleUserCtrl page = OpenPage<WizardScheduleUserCtrl>(3);
			ListView rows = Find<ListView>(page, "lstVwTimeTable");
			Action add = Find<Button>(page, "btnAddTimeTable").PerformClick;
			Action<EditSubScheduleTimeTableForm> monday8to12 = f => { f.chkMon.Checked = true; f.cmbHourIn.SelectedIndex = 8; f.cmbHourOut.SelectedIndex = 12; };

			Assert.Equal(new[] { Word(400018) }, Drive(add, On<EditSubScheduleTimeTableForm>(f => { }, "btnSave"), Press("OK"), On(monday8to12, "btnSave")));
			ScheduleRecTime slot = rec.SchRecDay[(int)ImageRecDayNo.Mon].SchRecTime[0];
			Assert.Equal(new[] { 8, 0, 12, 0 }, new[] { slot.HourFrom, slot.MinFrom, slot.HourTo, slot.MinTo });
			Assert.Single(rows.Items.Cast<ListViewItem>());

			Assert.Equal(new[] { Word(400019) }, Drive(add, On(monday8to12, "btnSave"), Press("OK"), On<EditSubScheduleTimeTableForm>(f => { }, "btnDel")));
			Assert.True(rec.SchRecDay[(int)ImageRecDayNo.Mon].SchRecTime[1].IsEmpty());

			rows.Items[0].Selected = rows.Items[0].Focused = true;
			Drive(Find<Button>(page, "btnDelTimeTable").PerformClick, Press("Yes"));
			Assert.True(slot.IsEmpty());
			Assert.Empty(rows.Items.Cast<ListViewItem>());
			// The row again, for the upload.
			Drive(add, On(monday8to12, "btnSave"));

			Drive(Find<Button>(page, "btnEditSchProgam").PerformClick, On<EditSubScheduleProgramListForm>(f => Find<DataGridView>(f).Rows[0].Cells[1].Value = 7, "OK"));
			Assert.Equal(7, rec.SchRecProgram[0].RateLive[0]);
			Find<ComboBoxExt>(page, "cmbEventBuzzer").SetInternalVal(2);
			Assert.True(MainApp.MainForm.ChangeWizardPage(4));
			Assert.Equal(2, rec.EventBuzzer);
			// A recorder whose model has no buzzer list keeps its own value when the selection moves on.
			PropRecorder other = Add<PropRecorder>("ND300", 42);
			other.EventBuzzer = 1;
			OpenPage<WizardScheduleUserCtrl>(3);
			ListView recorders = Find<ListView>(MainApp.MainForm.GetMenuPage(3), "lstVwRecorder");
			foreach (PropRecorder r in new[] { other, rec })
				recorders.Items.Cast<ListViewItem>().First(i => i.Tag == r).Selected = true;
			Assert.Equal(1, other.EventBuzzer);
			string sent = Upload();
			Assert.All(new[] { "SchRecDay[0].SchRecTime[0].HourFrom=8", "SchRecDay[0].SchRecTime[0].HourTo=12", "SchRecProgram[0].RateLive[0]=7", "EventBuzzer=2" }, l => Assert.Contains(l + "\r\n", sent));
		}

		[Fact]
		public void Emergency_EditedRateGoesToAllCamerasOfTheCompression_RecordingTimeIsAppliedOnLeaving()
		{
			PropRecorder rec = Add<PropRecorder>("NV_SP500", 50);
			Regist(rec, Add<PropCamera>("NT304_V1", 51));
			Regist(rec, Add<PropCamera>("NT304_V1", 52));
			WizardUrgencyRecordingUserCtrl page = OpenPage<WizardUrgencyRecordingUserCtrl>(4);
			Assert.Equal(2, Find<ListView>(page, "lstVwEmergencyRec").Items.Count);

			// With voice off, a stored SD rate that the list lacks selects the first SD item, whatever emergency rate is stored.
			rec.EmergencyRecRate[0].EmergencyRecRate = 3;
			rec.EmergencyRecRate[0].SDMemoryRecRate = 99;
			rec.EmergencyRecRate[0].SoundRec = 1;
			int sdIndex = -1;
			Drive(Find<Button>(page, "btnEdit").PerformClick, On<EditSubEmergencyRecForm>(f => sdIndex = Find<ComboBox>(f, "cmbSDRec").SelectedIndex, "btnCancel"));
			Assert.Equal(0, sdIndex);

			Drive(Find<Button>(page, "btnEdit").PerformClick, On<EditSubEmergencyRecForm>(f => { Find<ComboBox>(f, "cmbEmergencyRecRate").SelectedIndex = 3; f.chkAllCam.Checked = true; }, "btnSave"));
			Assert.Equal(new[] { 3, 3 }, rec.EmergencyRecRate.Take(2).Select(r => r.EmergencyRecRate));

			Find<ComboBox>(page, "cmbRecTime").SelectedIndex = 2;
			Assert.True(MainApp.MainForm.ChangeWizardPage(5));
			Assert.Equal(43, rec.EmergencyRecTime);
		}

		[Fact]
		public void DateTime_NtpTimeZoneAndSummerTimeReachEveryDevice_ABadNtpAddressKeepsThePage()
		{
			PropRecorder rec = Add<PropRecorder>("ND300", 60);
			PropCamera cam = Add<PropCamera>("NT304_V1", 61);
			WizardDateTimeUserCtrl page = OpenPage<WizardDateTimeUserCtrl>(5);
			TextBox ntp = Find<TextBox>(page, "txtNTPSerAddRec");
			ntp.Text = "ntp..server";
			Assert.Single(Drive(() => Assert.False(MainApp.MainForm.ChangeWizardPage(6)), Press("OK")));

			ntp.Text = "127.0.0.1";
			ComboBox zone = Find<ComboBox>(page, "cmbTimeZone");
			Assert.Equal(MainApp.DevicePropertyCtrl.CommonDeviceProperty.TimeZoneCam, ((ComboBoxExt)zone).GetInternalVal());
			zone.SelectedIndex = 1;
			Drive(Find<Button>(page, "btnAddSumTime").PerformClick, On<EditSubSumtimeForm>(f => { f.dateTimeOut.Value = f.dateTimeIn.Value.AddDays(30); f.cmbHourIn.SelectedIndex = 2; }, "OK"));
			Assert.True(MainApp.MainForm.ChangeWizardPage(6));

			Assert.Equal("127.0.0.1", rec.NtpSvrIpAddr);
			Assert.True(rec.EnableNtp);
			Assert.True(rec.SummerTime[0].m_bSummertime);
			Assert.Equal(2, rec.SummerTime[0].HourFrom);
			Assert.Equal(DateTime.Today.AddDays(30).Day, rec.SummerTime[0].DayTo);
			Assert.Equal(((ComboBoxExt)zone).GetInternalVal(), cam.GetValue((int)PropCamera.DeviceProperty.TimeZone));
		}

		[Fact]
		public void Users_AdminAndAddedUserReachTheRecorder_ReservedNamesAreRefused()
		{
			PropRecorder rec = Add<PropRecorder>("ND300", 70, 18370);
			StartDevice(rec);
			WizardUserManageUserCtrl page = OpenPage<WizardUserManageUserCtrl>(6);
			Action<EditSubUserManageForm, string> user = (f, name) =>
			{
				Find<TextBox>(f, "txtUserName").Text = name;
				Find<TextBox>(f, "txtUserPassword").Text = Find<TextBox>(f, "txtReUserPassword").Text = "pass01";
				Find<ComboBox>(f, "cmbAccessLevel").SelectedIndex = 1;
			};
			Assert.Single(Drive(Find<Button>(page, "btnAddUser").PerformClick,
				On<EditSubUserManageForm>(f => user(f, "root"), "btnSave"), Press("OK"), On<EditSubUserManageForm>(f => user(f, "user01"), "btnSave")));
			TextBox admin = Find<TextBox>(page, "txtAdminName");
			admin.Text = "daemon";
			Assert.Single(Drive(() => Assert.False(MainApp.MainForm.ChangeWizardPage(5)), Press("OK")));

			admin.Text = "admin1";
			Assert.True(MainApp.MainForm.ChangeWizardPage(5));
			Assert.Equal("admin1", rec.AdminUserAcct.UserName);
			RegistUserInformation added = rec.UserAcc.Single(u => u.m_bUserAccount);
			Assert.Equal(new object[] { "user01", "pass01", 1 }, new object[] { added.UserName, added.Password, added.AccessLevel });
			string sent = Upload();
			int n = Array.IndexOf(rec.UserAcc, added);
			Assert.All(new[] { "AdminUserAcct.UserName=admin1", "UserAcc[" + n + "].UserName=user01", "UserAcc[" + n + "].Password=pass01", "UserAcc[" + n + "].AccessLevel=1" }, l => Assert.Contains(l + "\r\n", sent));
		}

		static string Word(int id)
		{
			return SharedInstance.WordingCtrl.GetWord(id);
		}
	}
}
