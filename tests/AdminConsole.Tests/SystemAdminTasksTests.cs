/*
 * Drives the main-menu and wizard tasks end to end through a shown MainForm, with a StandInCamera
 * and a StandInRecorder answering on their own local ports. Each test gets its own temporary
 * folder and its own copy of SystemAdmin.xml. The constructor fills MainApp's static state before
 * starting both devices, and Dispose stops them and drops the form so the next test builds
 * everything afresh. Found puts both devices into the property store as detected, and Rec and Cam
 * read them back from it. RunTask selects a task, ticks the device rows and presses Execute inside
 * SystemAdminFormsTests.Drive, whose steps answer the dialogs that follow.
 */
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
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Stubs.CameraDevice;
using SystemAdmin;
using Xunit;

namespace AdminConsole.Tests
{
	/// <summary>
	///     SystemAdmin's end of wizard and main-menu tasks (open, the device-list tasks, change of
	///     system user) through the MainForm that MainApp builds, against a stand-in recorder and
	///     camera on 127.0.0.7x.
	/// </summary>
	public class SystemAdminTasksTests : IDisposable
	{
		/// <summary>
		/// Takes in non-public and static members, which the tests need to set MainApp's subnet
		/// mask, read MainForm's device lists and call StartWizard.
		/// </summary>
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		/// <summary>
		/// Each device listens on its own port, and Found copies that port into HttpPortNo so the
		/// program connects there rather than to a default port.
		/// </summary>
		readonly StandInCamera m_cam = new StandInCamera(18301) { Address = "127.0.0.71", Name = "NT304_V1", Mac = "00-80-45-00-0E-71", Serial = "CAM71", UserName = "ADMIN", Password = "12345" };
		readonly StandInRecorder m_rec = new StandInRecorder(18302) { Address = "127.0.0.72", PcAddress = "127.0.0.72", Name = "ND300", Mac = "00-80-45-00-0E-72", UserName = "ADMIN", Password = "12345" };
		/// <summary>
		/// xUnit builds a new instance for each test, so every test saves its files and its copy of
		/// the xml in a folder of its own.
		/// </summary>
		readonly string m_dir = Path.Combine(Path.GetTempPath(), "sa-tasks-" + Guid.NewGuid().ToString("N"));
		readonly string m_xml;

		public SystemAdminTasksTests()
		{
			Directory.CreateDirectory(m_dir);
			m_xml = Path.Combine(m_dir, "SystemAdmin.xml");
			// ChangeSystemUser writes to this copy, so the SystemAdmin.xml in the build output is
			// left as it was.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemAdmin.xml"), m_xml);
			SystemAdminFormsTests.SetUpLikeMain(m_xml);
			MainApp.MyIpAddr = new InfoIpAddr(ConvertIp.ToInt("127.0.0.1"), 0, 0, null, 0, false);
			// The field is not public. This mask is the same SubnetIpAddr that Found gives each
			// detected device.
			typeof(MainApp).GetField("s_nMySubnetMask", Any).SetValue(null, ConvertIp.ToInt("255.0.0.0"));
			MainApp.Online = true;
			MainApp.DeviceControl = new DeviceControl(0);
			MainApp.s_devicePropertyControl = new DeviceProperty();
			MainApp.EnableDownloadDeviceInformation = false;
			// GetLog writes its files here, and GetLog_SavesEachDevicesSettingsInTheChosenFolder
			// lists this folder.
			MainApp.DevicePropertySaveLoadPath = m_dir;
			MainApp.s_MainFrom = new MainForm();
			MainApp.MainForm.Show();
			// Handles the pending window messages so the form is laid out before any test looks up
			// its controls.
			Application.DoEvents();
			m_cam.Start();
			m_rec.Start();
			// Tests that expect a count of zero then see only the errors raised by their own task.
			MainApp.ErrorInfo.Clear();
		}

		public void Dispose()
		{
			m_cam.Stop();
			m_rec.Stop();
			MainApp.MainForm.Dispose();
			// Clearing the field makes the next constructor install a new MainForm.
			MainApp.s_MainFrom = null;
		}

		static DetectedDeviceInfoCamera Found(StandInCamera d)
		{
			// Also used for the recorder, whose camera-side and PC-side ports get the same record.
			return new DetectedDeviceInfoCamera { ModelName = d.Name, MacAddr = ProtocolCommon.StringToMac(d.Mac), IpAddr = ConvertIp.ToInt(d.Address), SubnetIpAddr = ConvertIp.ToInt("255.0.0.0"), HttpPortNo = d.Port };
		}

		/// <summary>Hands the stand-ins to the store as New's search does.</summary>
		void Found()
		{
			// The first call passes recorders and the second cameras, each in a Hashtable keyed by
			// its MAC string.
			MainApp.DevicePropertyCtrl.AddDetectDevices(0, new Hashtable { { m_rec.Mac, new DetectedDeviceInfoRecorder { RecPortCamera = Found(m_rec), RecPortPC = Found(m_rec) } } });
			MainApp.DevicePropertyCtrl.AddDetectDevices(1, new Hashtable { { m_cam.Mac, Found(m_cam) } });
			// The device lists show a recorder's cameras under it.
			MainApp.DevicePropertyCtrl.RegistCamera(Rec, Cam);
		}

		/// <summary>
		/// Reads index 0 on every access, so after ClearAll or an Open the properties return the
		/// newly loaded objects.
		/// </summary>
		static PropRecorder Rec { get { return (PropRecorder)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Recorder, 0); } }
		static PropCamera Cam { get { return (PropCamera)MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Camera, 0); } }

		static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches the whole control tree and matches on Name or on Text, so a button can be
			// found by its caption, such as "OK". The first match wins, and the result is null
			// when nothing matches.
			return All(parent).OfType<T>().FirstOrDefault(c => c.Name == name || c.Text == name);
		}

		static System.Collections.Generic.IEnumerable<Control> All(Control parent)
		{
			// Each control comes before its own children, in depth-first order.
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		}

		static string Word(int id)
		{
			// This overload throws WordingException for an unknown id, as WordingCtrlTests shows.
			return SharedInstance.WordingCtrl.GetWord(id);
		}

		/// <summary>A step that presses the button with this name or text on a message box or dialog.</summary>
		static Func<Form, bool> Press(string button)
		{
			return f =>
			{
				Button btn = Find<Button>(f, button);
				btn?.PerformClick();
				// Returns false when the form has no such button, so the step tells whether it
				// applied to this form.
				return btn != null;
			};
		}

		/// <summary>A step that types a file name into Mono's file dialog and accepts it.</summary>
		static Func<Form, bool> PickFile(string file)
		{
			return f =>
			{
				// Takes the control named fileNameComboBox or, failing that, the first editable
				// drop-down, and the form must have an AcceptButton.
				ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.Name == "fileNameComboBox" || c.DropDownStyle == ComboBoxStyle.DropDown);
				if (name == null)
					return false;
				name.Text = file;
				((Button)f.AcceptButton).PerformClick();
				return true;
			};
		}

		/// <summary>
		/// Because &amp;&amp; short-circuits, this step presses btnOK only on an ErrorInfoForm.
		/// </summary>
		static readonly Func<Form, bool> ErrorList = f => f is ErrorInfoForm && Press("btnOK")(f);

		/// <summary>Chooses a task from the main menu, ticks every device of its list and presses Execute.</summary>
		static string[] RunTask(CommonDefine.eTaskTypes task, params Func<Form, bool>[] steps)
		{
			MainApp.MainForm.SelectedMenuCallback((int)task);
			// The device lists sit in a private field of MainForm, so they are read through
			// reflection.
			SystemStructureUserCtrl list = (SystemStructureUserCtrl)typeof(MainForm).GetField("m_SystemStructure", Any).GetValue(MainApp.MainForm);
			Application.DoEvents();
			// Covers the recorder list plus every camera list; rows whose Tag is null stay
			// unticked.
			foreach (ListView view in new[] { "lstVwRecorder" }.Select(n => Find<ListView>(list, n)).Concat((ListView[])typeof(SystemStructureUserCtrl).GetField("m_CamLists", Any).GetValue(list)))
				foreach (ListViewItem item in view.Items)
					item.Checked = item.Tag != null;
			// The click runs inside Drive so that the given steps can answer the dialogs it opens,
			// and Drive's result is returned as it is.
			return SystemAdminFormsTests.Drive(Find<Button>(MainApp.MainForm, "btnExecute").PerformClick, steps);
		}

		[Fact]
		public void EndOfWizard_SavesTheSetupFileAndUploadsToTheDevices()
		{
			Found();
			Rec.EventBuzzer = 1;
			Cam.Title = "Gate";
			typeof(MainForm).GetMethod("StartWizard", Any).Invoke(MainApp.MainForm, null);
			// Jumps straight to the user-management page, so its Next leads to the WizardEndForm.
			Assert.True(MainApp.MainForm.ChangeWizardPage((int)WizardPageInfomation.eWizardPageNo.WIZARD_USER_MANAGE));
			Find<TextBox>(MainApp.MainForm, "txtAdminName").Text = "admin1";
			Find<Button>(MainApp.MainForm, "btnNext").PerformClick();
			WizardEndForm end = Application.OpenForms.OfType<WizardEndForm>().Single();
			Find<RadioButton>(end, "radioSaveUpload").Checked = true;

			string file = Path.Combine(m_dir, "bus.csv");
			string[] rows = null;
			// Copies the text of the progress list's rows while the ProgressForm is still open and
			// then returns true, so OK is pressed only after the rows are read.
			Func<Form, bool> results = f => (rows = All(Application.OpenForms.OfType<ProgressForm>().Single()).OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()) != null;
			Assert.Equal(new[] { Word(700933) }, SystemAdminFormsTests.Drive(Find<Button>(end, "btnStart").PerformClick, PickFile(file), f => results(f) && Press("OK")(f)));
			// Any row ending with the camera's address has to start with its model name.
			Assert.DoesNotContain(rows, r => r.EndsWith("127.0.0.71") && !r.StartsWith("NT304_V1"));
			Assert.Contains("ND300 127.0.0.72", rows);

			Assert.Equal(3, File.ReadAllLines(file).Length);
			// The title and buzzer values set at the start of the test are what the devices
			// received.
			Assert.Contains("Title=Gate", m_cam.Settings["1"]);
			Assert.Contains("EventBuzzer=1", m_rec.Settings["0"]);
			Assert.False(MainApp.MainForm.WizardPageInfo.GetWizardPage(0).Visible);

			// The recorder now reaches its camera with the wizard's administrator, which the camera got too.
			Assert.Equal(new[] { Word(700933) }, RunTask(CommonDefine.eTaskTypes.DOWNLOAD, Press("OK")));
			Assert.Equal(0, MainApp.ErrorInfo.GetCount());
		}

		[Fact]
		public void OpenSetupFile_LoadsTheSavedDevicesIntoTheWizard()
		{
			Found();
			string file = Path.Combine(m_dir, "bus.csv");
			Assert.True(DeviceProperty.SaveProperties(file));
			// Emptying the store means every value checked below comes from the file alone.
			MainApp.DevicePropertyCtrl.ClearAll();

			SystemAdminFormsTests.Drive(() => MainApp.MainForm.SelectedMenuCallback((int)CommonDefine.eTaskTypes.OPEN), PickFile(file));

			Assert.Equal(m_rec.Address, ConvertIp.ToString(Rec.SameSubnet.IpAddr));
			Assert.Equal(new[] { m_cam.Address, m_cam.Mac, "ADMIN", "12345" }, new[] { ConvertIp.ToString(Cam.IpAddrInfo.IpAddr), ConvertMAC.ToString(Cam.IpAddrInfo.MacAddr), Cam.LoginAdminUserName, Cam.LoginAdminPassword });
			// Two rows, one for the recorder and one for the camera.
			Assert.Equal(2, Find<ListView>(MainApp.MainForm.WizardPageInfo.GetWizardPage(0), "lstVwDevice").Items.Count);

			File.WriteAllText(file, "not a set-up file");
			// Opening a file that is not a set-up file ends with a single message, the word with
			// id 700936.
			Assert.Equal(new[] { Word(700936) }, SystemAdminFormsTests.Drive(() => MainApp.MainForm.SelectedMenuCallback((int)CommonDefine.eTaskTypes.OPEN), PickFile(file), Press("OK")));
		}

		[Fact]
		public void GetLog_SavesEachDevicesSettingsInTheChosenFolder()
		{
			Found();
			Assert.Equal(new[] { Word(700933) }, RunTask(CommonDefine.eTaskTypes.GET_LOG, Press("OK"), Press("OK")));

			// Each name is cut after its last "_v", and the names are sorted so the order in which
			// they were written does not matter.
			Assert.Equal(new[] { "ND300_127.0.0.72_v", "NT304_V1_127.0.0.71_v" }, Directory.GetFiles(m_dir, "*_v*").Select(p => Path.GetFileName(p).Substring(0, Path.GetFileName(p).LastIndexOf("_v") + 2)).OrderBy(n => n));
		}

		[Fact]
		public void Download_RebuildsTheStoreFromTheRecordersSummary()
		{
			// The recorder reports this camera with the title "Door", which differs from anything
			// in the store.
			m_rec.Cameras.Add(new StandInRecorder.RegisteredCamera { Address = m_cam.Address, Port = m_cam.Port, Model = m_cam.Name, User = "ADMIN", Password = "12345", Title = "Door" });
			Found();
			Assert.Equal(new[] { Word(700933) }, RunTask(CommonDefine.eTaskTypes.DOWNLOAD, Press("OK")));
			Assert.Equal(0, MainApp.ErrorInfo.GetCount());

			Assert.Equal("Door", Cam.Title);
			// The serial comes from the camera itself, while the title comes from the recorder's
			// summary.
			Assert.Equal("CAM71", Cam.SerialNo);
			Assert.Equal(m_cam.Address, ConvertIp.ToString(Rec.RegistCamera[0].IpAddrInfo.IpAddr));
		}

		[Fact]
		public void Upload_SendsTheTickedDevicesSettings_CopyUploadSendsOneCamerasToOthers()
		{
			Found();
			Cam.Title = "Gate";
			RunTask(CommonDefine.eTaskTypes.UPLOAD, Press("OK"));
			Assert.Contains("Title=Gate", m_cam.Settings["1"]);

			PropCamera copy = new PropCamera((int)ModelCamera.NT304_V1) { Title = "Copy" };
			// Sends the settings of a separate PropCamera titled "Copy" to the second entry of the
			// target list, and the camera then holds that title.
			Assert.True(MainApp.DeviceControl.UploadCopyDeviceProperty(copy, 1, new[] { MainApp.DevicePropertyCtrl.GetTargetDeviceInfoCollection()[1] }));
			Assert.Contains("Title=Copy", m_cam.Settings["1"]);
		}

		[Fact]
		public void ConfirmConnection_ShowsTheStateOfEachDevice()
		{
			Found();
			// Every address answers a ping on this machine, so the device that cannot answer is one without an address.
			Rec.SameSubnet = new InfoIpAddr();
			RunTask(CommonDefine.eTaskTypes.CONFIRM_CONNECTION, Press("OK"));

			Assert.Equal(SADeviceProperty.DeviceStates.Disabled, Rec.DeviceStatus);
			Assert.Equal(SADeviceProperty.DeviceStates.SUCCESS, Cam.DeviceStatus);
		}

		[Fact]
		public void FormatSD_RunsForTheTickedCameras()
		{
			Found();
			Assert.Equal(new[] { Word(700933) }, RunTask(CommonDefine.eTaskTypes.FORMAT_SD, Press("OK")));
			// One camera ticked: its thread takes the whole bar.
			Assert.Equal(100, MainApp.DeviceControl.ProgressBarEachIncrementPercent);
		}

		[Fact]
		public void AJobWithDeviceErrors_ListsThemInTheErrorForm()
		{
			Found();
			// The store still logs in with the old password, so the recorder refuses the download.
			m_rec.Password = "other";
			Assert.Empty(RunTask(CommonDefine.eTaskTypes.DOWNLOAD, ErrorList));

			ErrorInformation err = null;
			Assert.True(MainApp.ErrorInfo.GetErrInfo(0, ref err));
			// 401 is the HTTP status for a refused login, recorded against the recorder's address.
			Assert.Equal(new[] { ConvertIp.ToInt(m_rec.Address), 401 }, new[] { err.IPv4Address, DeviceCtrl.GetDllErrDetail(err.ErrorCode) });
		}

		[Fact]
		public void ChangeSystemUser_IsKeptEncryptedInSystemAdminXml()
		{
			SystemAdminFormsTests.Drive(() => MainApp.MainForm.SelectedMenuCallback((int)CommonDefine.eTaskTypes.CHANGE_SYSTEM_USER),
				f => f is UserAccountForm && Fill(f, "txtUserName", "op", "txtPassword", "s3cret") && Press("btnOK")(f));

			// The password must not appear as plain text anywhere in the file.
			Assert.DoesNotContain("s3cret", File.ReadAllText(m_xml));
			string user = null, password = null;
			// A fresh reader that loads the same file gets the account back decoded.
			XmlSystemAdmin again = new XmlSystemAdmin("Lorvolin SystemAdmin");
			Assert.True(again.Load(m_xml) && again.GetUserAccount(ref user, ref password));
			Assert.Equal(new[] { "op", "s3cret" }, new[] { user, password });
		}

		/// <summary>
		/// Takes name and value pairs and always returns true, so it can sit in a step's &amp;&amp;
		/// chain.
		/// </summary>
		static bool Fill(Form f, params string[] nameValues)
		{
			for (int i = 0; i < nameValues.Length; i += 2)
				Find<Control>(f, nameValues[i]).Text = nameValues[i + 1];
			return true;
		}
	}
}
