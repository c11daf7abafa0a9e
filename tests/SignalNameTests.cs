/*
 * Opens the signal name dialog on a device panel and checks the listed entries, picking, cancel,
 * search and resizing. Open builds a device panel through DriverTests.NewDevicePanel and writes
 * the device type, address and SDF path into it. It then builds the dialog and keeps the panel and
 * the dialog's list in fields. Addresses reads those fields, so each test calls Open first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace BradeVel.Drivers.MELRORIX_MODS.Tests
{
	/// <summary>
	/// The signal name dialog on the shipped SDF files, as a device panel's Details button opens it.
	/// </summary>
	public class SignalNameTests
	{
		private DriverProperty m_Driver = new DriverProperty();
		private DeviceControl m_Panel;
		private ListBox m_lbSignalName;

		/// <summary>
		/// Opens the dialog on a device panel holding the device type and address, with the SDF
		/// path that Details_Click builds for the model.
		/// </summary>
		private SignalName Open(string strGroup, ushort usModel, string strDevice, string strAddress)
		{
			// The model number indexes this list, so model 4 opens KP3000.sdf; a model above 11
			// throws IndexOutOfRangeException.
			string[] arrFileName = new string[] {"DB1000", "DB2000", "KP1000", "KP2000", "KP3000",
				"LT230", "LT300", "LT400", "LT830", "JU", "JUSP", "JW"};
			Assembly assembly = typeof(DriverProperty).Assembly;
			ResourceManager rm = new ResourceManager("BradeVel.Drivers.MELRORIX_MODS.String", assembly);

			m_Panel = DriverTests.NewDevicePanel(m_Driver, strGroup, strGroup, usModel);
			m_Panel.m_ComboDeviceType.Text = strDevice;
			m_Panel.m_EditAddress.Text = strAddress;
			// No separator is added between the SDFDir resource text and the file name.
			m_Panel.m_strSDFPath = Path.GetDirectoryName(assembly.Location) + Path.DirectorySeparatorChar
				+ rm.GetString("SDFDir") + arrFileName[usModel] + ".sdf";
			// The device type and address are set before the dialog is built because it preselects
			// the matching entry, for example type "1" with "0002" gives 10002.
			SignalName sn = new SignalName(m_Panel);
			m_lbSignalName = (ListBox)DriverTests.Field(sn, "lbSignalName");
			return sn;
		}

		private string Addresses()
		{
			string strList = "";
			foreach (object oItem in m_lbSignalName.Items)
				strList += oItem.ToString().Split(' ')[0] + " ";
			return strList;
		}

		[Fact]
		public void ListHoldsWhatTheGroupAllows()
		{
			Open("guibitdevice", 0, "", "");
			Assert.Equal("00001 00002 10001 10002 30001 30002 40010.00 40010.01 40011 ", Addresses());
			// Model 4 drops the 0xxxx entries, matching the device types its bit panel offers.
			Open("guibitdevice", 4, "", "");
			Assert.Equal("10001 10002 30001 30002 40010.00 40010.01 40011 ", Addresses());
			Open("guiworddevice", 0, "", "");
			Assert.Equal("30001 30002 40010 40011 ", Addresses());
			Open("guidsystemdevice", 0, "", "");
			Assert.Equal("40010 40011 ", Addresses());
		}

		[Fact]
		public void PickWritesThePanelAndCancelRestoresIt()
		{
			SignalName sn = Open("guibitdevice", 4, "1", "0002");
			Assert.StartsWith("10002 ", (string)m_lbSignalName.SelectedItem);

			// Choosing the third entry, 30001, writes type "3" and address "0001.00" into the
			// panel as soon as the selection changes, before any button is pressed.
			m_lbSignalName.SelectedIndex = 2;
			Assert.Equal("3", m_Panel.m_ComboDeviceType.Text);
			Assert.Equal("0001.00", m_Panel.m_EditAddress.Text);

			// Cancel restores the type and address the panel held when the dialog opened.
			DriverTests.Call(sn, "Cancel_Click");
			Assert.Equal("1", m_Panel.m_ComboDeviceType.Text);
			Assert.Equal("0002", m_Panel.m_EditAddress.Text);
		}

		[Fact]
		public void SearchStepsThroughTheMatchesAndWraps()
		{
			SignalName sn = Open("guiworddevice", 0, "3", "0002");
			Assert.StartsWith("30002 ", (string)m_lbSignalName.SelectedItem);
			((TextBox)DriverTests.Field(sn, "tbSearch")).Text = "FREQUENCY";

			// From 30002 the next match is 40011. With none after that, the second search goes on
			// from the top of the list and finds 30001.
			DriverTests.Call(sn, "Search_Click");
			Assert.StartsWith("40011 ", (string)m_lbSignalName.SelectedItem);
			DriverTests.Call(sn, "Search_Click");
			Assert.StartsWith("30001 ", (string)m_lbSignalName.SelectedItem);
		}

		[Fact]
		public void ResizingMovesTheButtonsAndGrowsTheList()
		{
			SignalName sn = Open("guiworddevice", 0, "", "");
			Button btSelect = (Button)DriverTests.Field(sn, "btSelect");
			Button btCancel = (Button)DriverTests.Field(sn, "btCancel");
			Point ptSelect = btSelect.Location;
			Point ptCancel = btCancel.Location;
			Size szList = m_lbSignalName.Size;

			// The select button keeps its X and moves down by the height change. The cancel button
			// moves by both changes, and the list grows by both.
			sn.Size = new Size(sn.Width + 40, sn.Height + 30);
			Assert.Equal(new Point(ptSelect.X, ptSelect.Y + 30), btSelect.Location);
			Assert.Equal(new Point(ptCancel.X + 40, ptCancel.Y + 30), btCancel.Location);
			Assert.Equal(new Size(szList.Width + 40, szList.Height + 30), m_lbSignalName.Size);
		}
	}
}
