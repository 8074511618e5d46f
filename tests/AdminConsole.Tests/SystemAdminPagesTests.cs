using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using SystemAdmin;
using Xunit;
using Timer = System.Windows.Forms.Timer;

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

		public SystemAdminPagesTests()
		{
			SharedInstance.AppLog = new AppLogCtrl(null);
			SharedInstance.DataPath = AppDomain.CurrentDomain.BaseDirectory;
			typeof(MainApp).GetMethod("SetupWordEnvironment", Any).Invoke(null, new object[] { 1, Path.Combine(SharedInstance.DataPath, "words_system_admin.csv") });
			SADeviceProperty.CreateStaticVariableData(SharedInstance.WordingCtrl);
			typeof(MainApp).GetField("s_recString", Any).SetValue(null, new RecString(SharedInstance.WordingCtrl));
			typeof(MainApp).GetField("s_comString", Any).SetValue(null, new ComString(SharedInstance.WordingCtrl));
			MainApp.s_xmlSystemAdmin = new XmlSystemAdmin("Lorvolin SystemAdmin");
			MainApp.s_xmlSystemAdmin.Load(Path.Combine(SharedInstance.DataPath, "SystemAdmin.xml"));
			MainApp.DeviceControl = new DeviceControl(0);
			MainApp.s_devicePropertyControl = new DeviceProperty();
			MainApp.EnableDownloadDeviceInformation = false;
			MainApp.s_MainFrom = new MainForm();
			MainApp.MainForm.Show();
		}

		public void Dispose()
		{
			MainApp.MainForm.Dispose();
			MainApp.s_MainFrom = null;
		}

		static DetectedDeviceInfoCamera Found(string model, int lastOctet)
		{
			DetectedDeviceInfoCamera d = new DetectedDeviceInfoCamera();
			d.ModelName = model;
			d.IpAddr = ConvertIp.ToInt("127.0.0." + lastOctet);
			d.MacAddr = new byte[] { 0x02, 0, 0, 0, 0, (byte)lastOctet };
			return d;
		}

		/// <summary>Adds a found recorder or camera as the search hands them to the store.</summary>
		static T Add<T>(string model, int lastOctet) where T : SADeviceProperty
		{
			bool rec = typeof(T) == typeof(PropRecorder);
			object found = rec ? (object)new DetectedDeviceInfoRecorder { RecPortCamera = Found(model, lastOctet), RecPortPC = Found(model, lastOctet + 100) } : Found(model, lastOctet);
			MainApp.DevicePropertyCtrl.AddDetectDevices(rec ? 0 : 1, new Hashtable { { lastOctet, found } });
			eSaDeviceKinds kind = rec ? eSaDeviceKinds.Recorder : eSaDeviceKinds.Camera;
			return (T)MainApp.DevicePropertyCtrl.GetDeviceProperty(kind, MainApp.DevicePropertyCtrl.GetDevicePropertyCount(kind) - 1);
		}

		/// <summary>Runs an action that opens modal forms; a timer on the same message loop hands
		///     the topmost one to each step in turn. Returns the texts of the message boxes met.</summary>
		static List<string> Drive(Action action, params Func<Form, bool>[] steps)
		{
			List<string> boxes = new List<string>();
			int next = 0;
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f.Modal || IsBox(f)));
				if (top == null || next >= steps.Length)
					return;
				FieldInfo text = IsBox(top) ? top.GetType().GetField("msgbox_text", Any) : null;
				if (steps[next](top))
				{
					next++;
					if (text != null)
						boxes.Add((string)text.GetValue(top));
				}
			};
			timer.Start();
			action();
			timer.Dispose();
			Assert.Equal(steps.Length, next);
			return boxes;
		}

		static bool IsBox(Form f)
		{
			return f.GetType().Name == "MessageBoxForm";
		}

		/// <summary>A step that clicks the button with this name or text on the top form.</summary>
		static Func<Form, bool> Press(string button)
		{
			return f => { (Find<Button>(f, button) ?? Find<Button>(f, null, button)).PerformClick(); return true; };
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

		/// <summary>Starts the wizard as the main menu's New does after its search and page updates, then opens a
		///     page as its menu header does and lets the page's Load run.</summary>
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
		public void Schedule_RowsAreAddedToTheRecorderAndDeleted_EmptyAndOverlappingRowsAreRefused()
		{
			PropRecorder rec = Add<PropRecorder>("WJ_HD316", 40);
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
		}

		static string Word(int id)
		{
			return SharedInstance.WordingCtrl.GetWord(id);
		}
	}
}
