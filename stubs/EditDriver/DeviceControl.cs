// Stand-in for the editor's driver SDK, which is not here: the editor's device address panel.
using System;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// A device type combo "ComboDeviceType", an address box "EditAddress" and a separator
	/// button "BtnSep", which the driver fills in ControlInitialize.
	/// </summary>
	public abstract class DeviceControl : DriverControl
	{
		/// <summary>
		/// Combo id to device type, filled by the driver.
		/// </summary>
		public Hashtable m_Tbl;

		private ComboBox m_cbDevice = new ComboBox();
		private TextBox m_tbAddress = new TextBox();
		private Button m_btSep = new Button();

		/// <summary>
		/// The address that the panel holds: device type and address.
		/// </summary>
		private string m_strDevice = "";
		private string m_strAddress = "";

		public DeviceControl()
		{
			m_cbDevice.Name = "ComboDeviceType";
			m_cbDevice.SetBounds(8, 8, 48, 21);
			m_tbAddress.Name = "EditAddress";
			m_tbAddress.SetBounds(60, 8, 100, 21);
			m_btSep.Name = "BtnSep";
			m_btSep.SetBounds(164, 7, 24, 23);
			m_btSep.Text = ".";
			Controls.Add(m_cbDevice);
			Controls.Add(m_tbAddress);
			Controls.Add(m_btSep);
		}

		public abstract void ControlInitialize(String strGroup, UInt16 usModel, String strAddress);

		public Control ControlGet(string strName)
		{
			return Controls[strName];
		}

		public void ControlShow(string strName, bool bShow)
		{
			ControlGet(strName).Visible = bShow;
		}

		/// <summary>
		/// Shows the separator button with the separator that the address uses.
		/// </summary>
		public void SetSeparator(string strSep)
		{
			m_btSep.Text = strSep;
			m_btSep.Visible = true;
		}

		/// <summary>
		/// true: copies the panel into the address that it holds; false: puts that address back
		/// into the panel.
		/// </summary>
		/// <returns>0, or 1 when the address holds no address number</returns>
		public int UpdateData(bool bSave)
		{
			if (bSave)
			{
				m_strDevice = m_cbDevice.Text;
				m_strAddress = m_tbAddress.Text;
				return 0;
			}
			m_cbDevice.Text = m_strDevice;
			m_tbAddress.Text = m_strAddress;
			return Regex.IsMatch(m_strAddress, "^[0-9]+") ? 0 : 1;
		}
	}
}
