// Example: does the editor's part, and no more, through the driver's DriverProperty.
using System;
using System.Drawing;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MELRORIX_MODS.Example
{
	/// <summary>
	/// A tab for each group's panel, and Apply to save the port and node settings.
	/// </summary>
	public class Editor : Form
	{
		private const uint DRIVER_ID = 1;
		private static string[] m_arrGroups = new string[] {"guiportsio", "guimachinesio", "guibitdevice", "guiworddevice", "guidsystemdevice"};

		private BradeVel.BaseClasses.EditDriver.DriverProperty m_Driver = new BradeVel.Drivers.MELRORIX_MODS.DriverProperty();
		private IDriverControl[] m_arrPanels = new IDriverControl[m_arrGroups.Length];
		private TabControl m_tcGroups = new TabControl();
		private TextBox m_tbSummary = new TextBox();

		public Editor()
		{
			Button bnApply = new Button();

			Text = String.Format("{0} - {1}", m_Driver.GetPropertyName(DRIVER_ID), m_Driver.GetPropertyMakerName(DRIVER_ID));
			ClientSize = new Size(500, 360);
			m_tcGroups.SetBounds(8, 8, 484, 190);
			bnApply.SetBounds(8, 206, 75, 23);
			bnApply.Text = "Apply";
			bnApply.Click += new EventHandler(this.Apply_Click);
			m_tbSummary.SetBounds(8, 237, 484, 115);
			m_tbSummary.Multiline = true;
			m_tbSummary.ReadOnly = true;
			Controls.Add(m_tcGroups);
			Controls.Add(bnApply);
			Controls.Add(m_tbSummary);
			for (int i = 0; i < m_arrGroups.Length; i++)
			{
				m_tcGroups.TabPages.Add(new TabPage(m_arrGroups[i]));
				NewPanel(i);
			}
		}

		/// <summary>
		/// Puts the group's panel in its tab, filled from the settings; a device panel is
		/// initialized for the stored model.
		/// </summary>
		private void NewPanel(int iGroup)
		{
			IDriverControl ctrl = m_Driver.NewGUI(DRIVER_ID, m_arrGroups[iGroup]);

			ctrl.DoDataExchange(false);
			if (ctrl is DeviceControl)
				((DeviceControl)ctrl).ControlInitialize(m_arrGroups[iGroup], (ushort)m_Driver.InQuiry(DRIVER_ID, "[node],model"), "");
			m_tcGroups.TabPages[iGroup].Controls.Clear();
			m_tcGroups.TabPages[iGroup].Controls.Add((Control)ctrl);
			m_arrPanels[iGroup] = ctrl;
		}

		private void Apply_Click(object sender, EventArgs e)
		{
			m_arrPanels[0].DoDataExchange(true);
			m_arrPanels[1].DoDataExchange(true);
			m_tbSummary.Text = String.Join(Environment.NewLine, (string[])m_Driver.GetPropertySummary(DRIVER_ID, "[node,summary]"))
				+ Environment.NewLine + String.Join(Environment.NewLine, (string[])m_Driver.GetPropertySummary(DRIVER_ID, "[sio,summary]"));
			for (int i = 2; i < m_arrGroups.Length; i++)
				NewPanel(i);
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new Editor());
		}
	}
}
