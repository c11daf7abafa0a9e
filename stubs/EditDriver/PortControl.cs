// Stand-in for the editor's driver SDK, which is not here: the editor's serial port panel.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// Port, baud rate, data bits, parity and stop bits, exchanged under "[sio],..." keys.
	/// </summary>
	public class PortControl : DriverControl
	{
		private static string[] m_arrKeys = new string[] {"port", "baudrate", "databits", "parity", "stopbits"};
		private static string[] m_arrTitles = new string[] {"Port", "Baud rate", "Data bits", "Parity", "Stop bits"};
		private static string[][] m_arrItems = new string[][] {
			new string[] {"COM1", "COM2", "COM3", "COM4"},
			new string[] {"9600", "19200", "38400", "57600", "115200"},
			new string[] {"8", "7"},
			new string[] {"None", "Odd", "Even"},
			new string[] {"1", "2"}};
		private static string[][] m_arrCodes = new string[][] {
			new string[] {"1", "2", "3", "4"},
			m_arrItems[1],
			m_arrItems[2],
			new string[] {"0", "1", "2"},
			m_arrItems[4]};

		private ComboBox[] m_arrCombos = new ComboBox[m_arrKeys.Length];

		public PortControl()
		{
			Size = new Size(210, 148);
			for (int i = 0; i < m_arrKeys.Length; i++)
			{
				Label lbTitle = new Label();
				lbTitle.SetBounds(8, 11 + i * 28, 80, 16);
				lbTitle.Text = m_arrTitles[i];
				m_arrCombos[i] = new ComboBox();
				m_arrCombos[i].DropDownStyle = ComboBoxStyle.DropDownList;
				m_arrCombos[i].SetBounds(96, 8 + i * 28, 100, 21);
				m_arrCombos[i].Items.AddRange(m_arrItems[i]);
				m_arrCombos[i].SelectedIndex = 0;
				Controls.Add(lbTitle);
				Controls.Add(m_arrCombos[i]);
				m_TitleTbl["[sio]," + m_arrKeys[i]] = m_arrTitles[i];
			}
		}

		public override uint DoDataExchange(bool bSave)
		{
			for (int i = 0; i < m_arrKeys.Length; i++)
				DDX_Combo(bSave, m_arrCombos[i], "[sio]," + m_arrKeys[i], m_arrCodes[i]);
			return 0;
		}
	}
}
