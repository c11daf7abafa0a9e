// Stand-in for the editor's driver SDK, which is not here: the base of every setting panel.
using System;
using System.Collections;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// A setting panel that exchanges its controls with the driver's settings.
	/// </summary>
	public class DriverControl : UserControl, IDriverControl
	{
		/// <summary>
		/// Key to the title that the summary shows for it.
		/// </summary>
		public Hashtable m_TitleTbl = new Hashtable();

		private string m_strGroup = "";
		private Hashtable m_DriverAPIs = new Hashtable();

		/// <summary>
		/// The exchanged keys in the order of the exchange, each to its control and its default.
		/// </summary>
		private ArrayList m_arrKeys = new ArrayList();
		private Hashtable m_CtrlTbl = new Hashtable();
		private Hashtable m_DefaultTbl = new Hashtable();

		/// <summary>
		/// The group name that the editor asked for.
		/// </summary>
		public string Group
		{
			get { return m_strGroup; }
			set { m_strGroup = value; }
		}

		/// <summary>
		/// The settings of the driver ID that the panel belongs to.
		/// </summary>
		public Hashtable DriverAPIs
		{
			get { return m_DriverAPIs; }
			set { m_DriverAPIs = value; }
		}

		public virtual uint DoDataExchange(bool bSave)
		{
			return 0;
		}

		/// <summary>
		/// Stores the code of the selected item, or selects the item of the stored code.
		/// </summary>
		protected void DDX_Combo(bool bSave, ComboBox cbCtrl, string strKey, string[] arrCodes)
		{
			AddExchange(strKey, cbCtrl, arrCodes[0]);
			if (bSave && cbCtrl.SelectedIndex >= 0)
				m_DriverAPIs[strKey] = arrCodes[cbCtrl.SelectedIndex];
			else if (!bSave && m_DriverAPIs.Contains(strKey))
				cbCtrl.SelectedIndex = Array.IndexOf(arrCodes, m_DriverAPIs[strKey]);
		}

		/// <summary>
		/// Stores the control's value, or puts the stored value into the control.
		/// </summary>
		protected void DDX_Text(bool bSave, Control ctrl, string strKey)
		{
			NumericUpDown udCtrl = ctrl as NumericUpDown;
			string strValue = (udCtrl != null) ? udCtrl.Value.ToString() : ctrl.Text;

			AddExchange(strKey, ctrl, strValue);
			if (bSave)
				m_DriverAPIs[strKey] = strValue;
			else if (m_DriverAPIs.Contains(strKey) && udCtrl != null)
				udCtrl.Value = Decimal.Parse((string)m_DriverAPIs[strKey]);
			else if (m_DriverAPIs.Contains(strKey))
				ctrl.Text = (string)m_DriverAPIs[strKey];
		}

		/// <summary>
		/// Keeps the key, its control and the value that it has before its first exchange.
		/// </summary>
		private void AddExchange(string strKey, Control ctrl, string strDefault)
		{
			if (m_CtrlTbl.Contains(strKey))
				return;
			m_arrKeys.Add(strKey);
			m_CtrlTbl[strKey] = ctrl;
			m_DefaultTbl[strKey] = strDefault;
		}

		/// <summary>
		/// Puts each exchanged control back to its default: a combo's first item, any other
		/// control's value as designed.
		/// </summary>
		/// <param name="bRefresh">true: the panel is drawn again</param>
		public void SetDefaultValue(bool bRefresh)
		{
			Hashtable settings = m_DriverAPIs;

			m_DriverAPIs = m_DefaultTbl;
			DoDataExchange(false);
			m_DriverAPIs = settings;
			if (bRefresh)
				Refresh();
		}

		/// <summary>
		/// Loads the panel from the settings and lists "title: shown value" for each stored key
		/// that has a title.
		/// </summary>
		public string[] GetSummary()
		{
			ArrayList arrLines = new ArrayList();

			DoDataExchange(false);
			foreach (string strKey in m_arrKeys)
			{
				if (m_TitleTbl.Contains(strKey) && m_DriverAPIs.Contains(strKey))
					arrLines.Add(String.Format("{0}: {1}", m_TitleTbl[strKey], ((Control)m_CtrlTbl[strKey]).Text));
			}
			return (string[])arrLines.ToArray(typeof(string));
		}
	}
}
