/*
 * Edits the machine-level driver settings: a series picked from a drop-down list and a station
 * number from 1 to 99. The constructor sets the group, fills the series list from the namespace's
 * String resources and records field titles. DoDataExchange then moves both values between the
 * controls and the "[node],model" and "[node],stationno" keys in either direction. The Default
 * button resets the values through SetDefaultValue.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;

namespace BradeVel.Drivers.MELRORIX_MODS
{
	/// <summary>
	/// Summary description for MachineControl.
	/// </summary>
	public class MachineControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		private System.Windows.Forms.Label  lbSeries;
		private System.Windows.Forms.ComboBox cbSeries;
		private System.Windows.Forms.Label lbStationNo;
		private System.Windows.Forms.NumericUpDown udStationNo;
		private System.Windows.Forms.Button bnDefault;
		private System.Windows.Forms.Label lbModelMsg;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public MachineControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// Set the appropriate group for the Get/SetGroupValue function
			Group = "guimachinesio";
			int i=0;
			string strKeySeries;
			string strResName = String.Format("{0}.String", this.GetType().Namespace);
			ResourceManager rm = new ResourceManager(strResName, Assembly.GetExecutingAssembly());
				
			// Adds twelve series names, Series0 to Series11, in order. The item order must match
			// the twelve codes passed to DDX_Combo in DoDataExchange.
			while (i<12)
			{
				strKeySeries = String.Format("Series{0}", i);
				cbSeries.Items.Add(rm.GetString(strKeySeries));
				i++;
			}

			lbModelMsg.Text = rm.GetString("ModelMsg");

			// Figure out title names for prevtitle and nexttitle
			m_TitleTbl[String.Format("[node],{0}", "model")]= lbSeries.Text;
			// These title keys are the same keys bound in DoDataExchange, so each bound field gets
			// its label text as its title.
			m_TitleTbl[String.Format("[node],{0}", "stationno")]= lbStationNo.Text;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineControl));
			this.lbSeries = new System.Windows.Forms.Label();
			this.cbSeries = new System.Windows.Forms.ComboBox();
			this.lbModelMsg = new System.Windows.Forms.Label();
			this.lbStationNo = new System.Windows.Forms.Label();
			this.udStationNo = new System.Windows.Forms.NumericUpDown();
			this.bnDefault = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udStationNo)).BeginInit();
			this.SuspendLayout();
			// 
			// lbSeries
			// 
			this.lbSeries.AccessibleDescription = ((string)(resources.GetObject("lbSeries.AccessibleDescription")));
			this.lbSeries.AccessibleName = ((string)(resources.GetObject("lbSeries.AccessibleName")));
			this.lbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSeries.Anchor")));
			this.lbSeries.AutoSize = ((bool)(resources.GetObject("lbSeries.AutoSize")));
			this.lbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSeries.Dock")));
			this.lbSeries.Enabled = ((bool)(resources.GetObject("lbSeries.Enabled")));
			this.lbSeries.Font = ((System.Drawing.Font)(resources.GetObject("lbSeries.Font")));
			this.lbSeries.Image = ((System.Drawing.Image)(resources.GetObject("lbSeries.Image")));
			this.lbSeries.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.ImageAlign")));
			this.lbSeries.ImageIndex = ((int)(resources.GetObject("lbSeries.ImageIndex")));
			this.lbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSeries.ImeMode")));
			this.lbSeries.Location = ((System.Drawing.Point)(resources.GetObject("lbSeries.Location")));
			this.lbSeries.Name = "lbSeries";
			this.lbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSeries.RightToLeft")));
			this.lbSeries.Size = ((System.Drawing.Size)(resources.GetObject("lbSeries.Size")));
			this.lbSeries.TabIndex = ((int)(resources.GetObject("lbSeries.TabIndex")));
			this.lbSeries.Text = resources.GetString("lbSeries.Text");
			this.lbSeries.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.TextAlign")));
			this.lbSeries.Visible = ((bool)(resources.GetObject("lbSeries.Visible")));
			// 
			// cbSeries
			// 
			this.cbSeries.AccessibleDescription = ((string)(resources.GetObject("cbSeries.AccessibleDescription")));
			this.cbSeries.AccessibleName = ((string)(resources.GetObject("cbSeries.AccessibleName")));
			this.cbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbSeries.Anchor")));
			this.cbSeries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbSeries.BackgroundImage")));
			this.cbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbSeries.Dock")));
			this.cbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSeries.Enabled = ((bool)(resources.GetObject("cbSeries.Enabled")));
			this.cbSeries.Font = ((System.Drawing.Font)(resources.GetObject("cbSeries.Font")));
			this.cbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbSeries.ImeMode")));
			this.cbSeries.IntegralHeight = ((bool)(resources.GetObject("cbSeries.IntegralHeight")));
			this.cbSeries.ItemHeight = ((int)(resources.GetObject("cbSeries.ItemHeight")));
			this.cbSeries.Location = ((System.Drawing.Point)(resources.GetObject("cbSeries.Location")));
			this.cbSeries.MaxDropDownItems = ((int)(resources.GetObject("cbSeries.MaxDropDownItems")));
			this.cbSeries.MaxLength = ((int)(resources.GetObject("cbSeries.MaxLength")));
			this.cbSeries.Name = "cbSeries";
			this.cbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbSeries.RightToLeft")));
			this.cbSeries.Size = ((System.Drawing.Size)(resources.GetObject("cbSeries.Size")));
			this.cbSeries.TabIndex = ((int)(resources.GetObject("cbSeries.TabIndex")));
			this.cbSeries.Text = resources.GetString("cbSeries.Text");
			this.cbSeries.Visible = ((bool)(resources.GetObject("cbSeries.Visible")));
			// 
			// lbModelMsg
			// 
			this.lbModelMsg.AccessibleDescription = ((string)(resources.GetObject("lbModelMsg.AccessibleDescription")));
			this.lbModelMsg.AccessibleName = ((string)(resources.GetObject("lbModelMsg.AccessibleName")));
			this.lbModelMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbModelMsg.Anchor")));
			this.lbModelMsg.AutoSize = ((bool)(resources.GetObject("lbModelMsg.AutoSize")));
			this.lbModelMsg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbModelMsg.Dock")));
			this.lbModelMsg.Enabled = ((bool)(resources.GetObject("lbModelMsg.Enabled")));
			this.lbModelMsg.Font = ((System.Drawing.Font)(resources.GetObject("lbModelMsg.Font")));
			this.lbModelMsg.Image = ((System.Drawing.Image)(resources.GetObject("lbModelMsg.Image")));
			this.lbModelMsg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbModelMsg.ImageAlign")));
			this.lbModelMsg.ImageIndex = ((int)(resources.GetObject("lbModelMsg.ImageIndex")));
			this.lbModelMsg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbModelMsg.ImeMode")));
			this.lbModelMsg.Location = ((System.Drawing.Point)(resources.GetObject("lbModelMsg.Location")));
			this.lbModelMsg.Name = "lbModelMsg";
			this.lbModelMsg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbModelMsg.RightToLeft")));
			this.lbModelMsg.Size = ((System.Drawing.Size)(resources.GetObject("lbModelMsg.Size")));
			this.lbModelMsg.TabIndex = ((int)(resources.GetObject("lbModelMsg.TabIndex")));
			this.lbModelMsg.Text = resources.GetString("lbModelMsg.Text");
			this.lbModelMsg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbModelMsg.TextAlign")));
			this.lbModelMsg.Visible = ((bool)(resources.GetObject("lbModelMsg.Visible")));
			// 
			// lbStationNo
			// 
			this.lbStationNo.AccessibleDescription = ((string)(resources.GetObject("lbStationNo.AccessibleDescription")));
			this.lbStationNo.AccessibleName = ((string)(resources.GetObject("lbStationNo.AccessibleName")));
			this.lbStationNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStationNo.Anchor")));
			this.lbStationNo.AutoSize = ((bool)(resources.GetObject("lbStationNo.AutoSize")));
			this.lbStationNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStationNo.Dock")));
			this.lbStationNo.Enabled = ((bool)(resources.GetObject("lbStationNo.Enabled")));
			this.lbStationNo.Font = ((System.Drawing.Font)(resources.GetObject("lbStationNo.Font")));
			this.lbStationNo.Image = ((System.Drawing.Image)(resources.GetObject("lbStationNo.Image")));
			this.lbStationNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStationNo.ImageAlign")));
			this.lbStationNo.ImageIndex = ((int)(resources.GetObject("lbStationNo.ImageIndex")));
			this.lbStationNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStationNo.ImeMode")));
			this.lbStationNo.Location = ((System.Drawing.Point)(resources.GetObject("lbStationNo.Location")));
			this.lbStationNo.Name = "lbStationNo";
			this.lbStationNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStationNo.RightToLeft")));
			this.lbStationNo.Size = ((System.Drawing.Size)(resources.GetObject("lbStationNo.Size")));
			this.lbStationNo.TabIndex = ((int)(resources.GetObject("lbStationNo.TabIndex")));
			this.lbStationNo.Text = resources.GetString("lbStationNo.Text");
			this.lbStationNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStationNo.TextAlign")));
			this.lbStationNo.Visible = ((bool)(resources.GetObject("lbStationNo.Visible")));
			// 
			// udStationNo
			// 
			this.udStationNo.AccessibleDescription = ((string)(resources.GetObject("udStationNo.AccessibleDescription")));
			this.udStationNo.AccessibleName = ((string)(resources.GetObject("udStationNo.AccessibleName")));
			this.udStationNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udStationNo.Anchor")));
			this.udStationNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udStationNo.Dock")));
			this.udStationNo.Enabled = ((bool)(resources.GetObject("udStationNo.Enabled")));
			this.udStationNo.Font = ((System.Drawing.Font)(resources.GetObject("udStationNo.Font")));
			this.udStationNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udStationNo.ImeMode")));
			this.udStationNo.Location = ((System.Drawing.Point)(resources.GetObject("udStationNo.Location")));
			this.udStationNo.Maximum = new decimal(new int[] {
																 99,
																 0,
																 0,
																 0});
			this.udStationNo.Minimum = new decimal(new int[] {
																 1,
																 0,
																 0,
																 0});
			this.udStationNo.Name = "udStationNo";
			this.udStationNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udStationNo.RightToLeft")));
			this.udStationNo.Size = ((System.Drawing.Size)(resources.GetObject("udStationNo.Size")));
			this.udStationNo.TabIndex = ((int)(resources.GetObject("udStationNo.TabIndex")));
			this.udStationNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udStationNo.TextAlign")));
			this.udStationNo.ThousandsSeparator = ((bool)(resources.GetObject("udStationNo.ThousandsSeparator")));
			this.udStationNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udStationNo.UpDownAlign")));
			this.udStationNo.Value = new decimal(new int[] {
															   1,
															   0,
															   0,
															   0});
			this.udStationNo.Visible = ((bool)(resources.GetObject("udStationNo.Visible")));
			// 
			// bnDefault
			// 
			this.bnDefault.AccessibleDescription = ((string)(resources.GetObject("bnDefault.AccessibleDescription")));
			this.bnDefault.AccessibleName = ((string)(resources.GetObject("bnDefault.AccessibleName")));
			this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
			this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
			this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
			this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
			this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
			this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
			this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
			this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
			this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
			this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
			this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
			this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
			this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
			this.bnDefault.Text = resources.GetString("bnDefault.Text");
			this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
			this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
			this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
			// 
			// MachineControl
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.udStationNo);
			this.Controls.Add(this.lbModelMsg);
			this.Controls.Add(this.cbSeries);
			this.Controls.Add(this.lbSeries);
			this.Controls.Add(this.lbStationNo);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.udStationNo)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Each driver documentation should describe that this function does
		/// </summary>
		/// <param name="bSave">flag to see from where to update values, control to database or vice-versa</param>
		/// <seealso cref="DDX_Text"/>
		/// <seealso cref="DDX_Combo"/>
		/// <returns>
		/// <para>0 - no error</para>
		/// </returns>
		public override uint DoDataExchange(Boolean bSave)
		{
			// The series item at index n pairs with the two-digit code n. For example, the fourth
			// item (index 3) is stored as "03".
			DDX_Combo(bSave, cbSeries, String.Format("[node],{0}", "model"), 
				new String[12] {"00", "01", "02", "03", "04", "05", "06",
								"07", "08", "09", "10", "11"});

			// The up-down limits this value to 1 to 99, as set in InitializeComponent.
			DDX_Text(bSave, udStationNo, String.Format("[node],{0}", "stationno"));
	 
			return 0;
		}

		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(true);	// This function will reset all values in the control
		}
	}
}
