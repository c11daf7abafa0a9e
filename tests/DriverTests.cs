/*
 * Tests the driver's own DriverProperty class, which is the one `new DriverProperty()` builds here
 * because the SDK base is abstract. Each test drives the driver's panels the way the editor does
 * and checks what lands in the settings table for one driver ID. Private fields and click handlers
 * are reached by reflection through Field and Call. SaveNode stores a series and station number
 * through the node panel, so later tests start from known settings. NewDevicePanel hosts a device
 * panel in a shown form and is also used by the signal name tests.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MELRORIX_MODS.Tests
{
	/// <summary>
	/// The driver's panels and settings, through its DriverProperty as the editor uses it.
	/// </summary>
	public class DriverTests
	{
		/// <summary>
		/// xUnit makes a new instance of the class for each test, so each test starts with a fresh
		/// driver whose settings for this ID are empty.
		/// </summary>
		private const uint DRIVER_ID = 7;
		private DriverProperty m_Driver = new DriverProperty();

		/// <summary>
		/// A private field of a panel or dialog.
		/// </summary>
		internal static object Field(object oTarget, string strName)
		{
			// With NonPublic | Instance, GetField finds only fields declared on the object's own
			// runtime type, not private fields of its base classes. An unknown name gives null,
			// and GetValue then throws NullReferenceException.
			return oTarget.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oTarget);
		}

		/// <summary>
		/// Calls a private event handler, as its button would.
		/// </summary>
		internal static void Call(object oTarget, string strName)
		{
			// The handler is invoked with a null sender and EventArgs.Empty, so it must not rely
			// on its sender.
			oTarget.GetType().GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oTarget, new object[] {null, EventArgs.Empty});
		}

		/// <summary>
		/// A device panel as the editor makes it for the group, shown in a window of its own and
		/// initialized for the group given.
		/// </summary>
		internal static DeviceControl NewDevicePanel(DriverProperty driver, string strGroup, string strInitGroup, ushort usModel)
		{
			// strGroup picks the panel class and strInitGroup is passed to ControlInitialize. They
			// can differ because NewGUI gives null for an unknown group, so that case needs a
			// panel made for a known group.
			DeviceControl ctrl = (DeviceControl)driver.NewGUI(DRIVER_ID, strGroup);
			Form frmHost = new Form();

			frmHost.Controls.Add(ctrl);
			// A control's Visible getter is false while its form is not shown, so the separator
			// button checks need the host on screen; FindForm later reaches this host to dispose
			// it.
			frmHost.Show();
			ctrl.ControlInitialize(strInitGroup, usModel, "");
			return ctrl;
		}

		private MachineControl SaveNode(int iSeries, int iStationNo)
		{
			MachineControl ctrl = (MachineControl)m_Driver.NewGUI(DRIVER_ID, "guimachinesio");

			// The panel is loaded first, so any settings already stored stay in the unchanged
			// fields before the save.
			ctrl.DoDataExchange(false);
			((ComboBox)Field(ctrl, "cbSeries")).SelectedIndex = iSeries;
			((NumericUpDown)Field(ctrl, "udStationNo")).Value = iStationNo;
			ctrl.DoDataExchange(true);
			return ctrl;
		}

		[Fact]
		public void NameAndMakerComeFromTheResources()
		{
			Assert.Equal("MELRORIX MODS", m_Driver.GetPropertyName(DRIVER_ID));
			Assert.Equal("MELRORIX", m_Driver.GetPropertyMakerName(DRIVER_ID));
		}

		[Fact]
		public void NewGUIGivesEachGroupItsPanel()
		{
			string[] arrGroups = new string[] {"guiportsio", "guimachinesio", "guibitdevice", "guiworddevice", "guidsystemdevice"};
			Type[] arrTypes = new Type[] {typeof(PortControl), typeof(MachineControl), typeof(DeviceControl), typeof(DeviceControl), typeof(DeviceControl)};

			for (int i = 0; i < arrGroups.Length; i++)
			{
				// Each panel's DriverAPIs is the driver's own table for the ID, not a copy, so a
				// panel's save is seen at once by InQuiry and GetPropertySummary.
				DriverControl ctrl = (DriverControl)m_Driver.NewGUI(DRIVER_ID, arrGroups[i]);
				Assert.IsType(arrTypes[i], ctrl);
				Assert.Equal(arrGroups[i], ctrl.Group);
				Assert.Same(m_Driver.DriverAPIs(DRIVER_ID), ctrl.DriverAPIs);
			}
			Assert.Null(m_Driver.NewGUI(DRIVER_ID, "guiunknown"));
		}

		[Fact]
		public void NodePanelSavesLoadsAndResets()
		{
			// Series index 4 is stored as the code "04" and shows as "KP3000" in the combo. The
			// station number 12 is stored as the text "12".
			ComboBox cbSeries = (ComboBox)Field(SaveNode(4, 12), "cbSeries");
			Assert.Equal(12, cbSeries.Items.Count);
			Assert.Equal("JW", cbSeries.Items[11]);
			Assert.Equal("04", m_Driver.DriverAPIs(DRIVER_ID)["[node],model"]);
			Assert.Equal("12", m_Driver.DriverAPIs(DRIVER_ID)["[node],stationno"]);

			// A second panel for the same group loads back what the first one saved.
			MachineControl ctrl = (MachineControl)m_Driver.NewGUI(DRIVER_ID, "guimachinesio");
			ctrl.DoDataExchange(false);
			Assert.Equal("KP3000", ((ComboBox)Field(ctrl, "cbSeries")).Text);
			Assert.Equal(12m, ((NumericUpDown)Field(ctrl, "udStationNo")).Value);

			// The Default button puts the series back to its first item and the station number to
			// 1.
			Call(ctrl, "bnDefault_Click");
			Assert.Equal(0, ((ComboBox)Field(ctrl, "cbSeries")).SelectedIndex);
			Assert.Equal(1m, ((NumericUpDown)Field(ctrl, "udStationNo")).Value);
		}

		[Fact]
		public void InQuiryAnswersTheStoredModel()
		{
			// Before any save the model key is absent, so InQuiry answers 0. After SaveNode stores
			// "04", it answers 4.
			Assert.Equal(0u, m_Driver.InQuiry(DRIVER_ID, "[node],model"));
			SaveNode(4, 1);
			Assert.Equal(4u, m_Driver.InQuiry(DRIVER_ID, "[node],model"));
		}

		[Fact]
		public void SummariesListTheStoredSettings()
		{
			SaveNode(4, 12);
			PortControl ctrlPort = (PortControl)m_Driver.NewGUI(DRIVER_ID, "guiportsio");
			// Saving the port panel untouched stores the first item of each combo, as the second
			// summary shows.
			ctrlPort.DoDataExchange(true);

			Assert.Equal(new string[] {"Series: KP3000", "Station No.: 12"}, m_Driver.GetPropertySummary(DRIVER_ID, "[node,summary]"));
			Assert.Equal(new string[] {"Port: COM1", "Baud rate: 9600", "Data bits: 8", "Parity: None", "Stop bits: 1"},
				m_Driver.GetPropertySummary(DRIVER_ID, "[sio,summary]"));
			// Only the two summary keys give lines; "[node]" gives null.
			Assert.Null(m_Driver.GetPropertySummary(DRIVER_ID, "[node]"));
		}

		[Fact]
		public void ControlInitializeFillsTheDeviceTypesOfTheGroup()
		{
			// Each row pairs a group and model with the expected device type items and the m_Tbl
			// entries among ids 0, 1, 128 and 129. Model 4 drops type 0 and id 128 from the bit
			// group. The last row makes a bit device panel but initializes it as "guiunknown",
			// which leaves both the combo and the table empty.
			string[] arrGroups = new string[] {"guibitdevice", "guibitdevice", "guiworddevice", "guidsystemdevice", "guiunknown"};
			ushort[] arrModels = new ushort[] {0, 4, 0, 0, 0};
			string[] arrTypes = new string[] {"0 1 3 4 ", "1 3 4 ", "3 4 ", "4 ", ""};
			string[] arrIds = new string[] {"0:4 1:3 128:0 129:1 ", "0:4 1:3 129:1 ", "0:4 1:3 ", "0:4 ", ""};

			for (int i = 0; i < arrGroups.Length; i++)
			{
				DeviceControl ctrl = NewDevicePanel(m_Driver, i < 4 ? arrGroups[i] : "guibitdevice", arrGroups[i], arrModels[i]);
				string strTypes = "";
				string strIds = "";
				foreach (object oItem in ctrl.m_ComboDeviceType.Items)
					strTypes += oItem + " ";
				foreach (int iId in new int[] {0, 1, 128, 129})
				{
					if (ctrl.m_Tbl.Contains(iId))
						strIds += iId + ":" + ctrl.m_Tbl[iId] + " ";
				}
				Assert.Equal(arrTypes[i], strTypes);
				Assert.Equal(arrIds[i], strIds);
				if (i < 4)
					Assert.Equal(i < 2, ctrl.ControlGet("BtnSep").Visible);
				ctrl.FindForm().Dispose();
			}
		}
	}
}
