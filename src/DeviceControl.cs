using System;
using System.IO;
using System.Resources;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;

namespace BradeVel.Drivers.MELRORIX_MODS
{
	/// <summary>
	/// Summary description for DeviceControl.
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// <para>Control reserved for ControlInitialize only</para>
		/// <seealso cref="ControlInitialize"/>
		/// </summary>
		public System.Windows.Forms.ComboBox m_ComboDeviceType;
		public System.Windows.Forms.TextBox m_EditAddress;

		/// <summary>
		/// "ComboDeviceType" control is initialized with these string values.
		/// </summary>
		public String MELRORIX_MODS_BITDEV_DCONF = "0";				// D conf, combo id = 128
		/// <summary>
		/// The combo shows these strings. The ids in the comments are the m_Tbl keys used in
		/// ControlInitialize.
		/// </summary>
		public String MELRORIX_MODS_BITDEV_DINPUT = "1";				// D input, combo id = 129
		public String MELRORIX_MODS_WORDDEV_AINPUT = "3";			// A input, combo id = 1
		public String MELRORIX_MODS_WORDDEV_ACONF = "4";				// A conf, combo id = 0

		/// <summary>
		/// "KP3000" is the only one with no D conf.
		/// </summary>
		public ushort MELRORIX_MODS_MODEL_KP3000 = 4;

		/// <summary>
		/// <see cref="ControlInitialize"/>
		/// <see cref="m_bBitFlag"/>
		/// </summary>
		public ushort m_usModel;

		/// <summary>
		/// <para>True if the group is bit device</para>
		/// <para>False if the group is word device</para>
		/// <see cref="ControlInitialize"/>
		/// <see cref="m_usModel"/>
		/// </summary>
		public bool m_bBitFlag;

		/// <summary>
		/// <para>Group string to use in ControlInitialize etc</para>
		/// </summary>
		public string m_strDevGroup = "";

		/// <summary>
		/// "bnDetails" pops up the Signal form for definition of address.
		/// </summary>
		private System.Windows.Forms.Button bnDetails;

		/// <summary>
		/// Details_Click sets this path before it checks that the file exists, so the path is kept
		/// even when the file is missing.
		/// </summary>
		public string m_strSDFPath = "";

		public DeviceControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// The table must exist before ControlInitialize puts the combo ids in it.
			m_Tbl = new Hashtable();

			// Initialize local controls
			m_ComboDeviceType=(ComboBox)ControlGet("ComboDeviceType");
			m_EditAddress=(TextBox)ControlGet("EditAddress");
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			this.bnDetails = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bnDetails
			// 
			this.bnDetails.AccessibleDescription = ((string)(resources.GetObject("bnDetails.AccessibleDescription")));
			this.bnDetails.AccessibleName = ((string)(resources.GetObject("bnDetails.AccessibleName")));
			this.bnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDetails.Anchor")));
			this.bnDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDetails.BackgroundImage")));
			this.bnDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDetails.Dock")));
			this.bnDetails.Enabled = ((bool)(resources.GetObject("bnDetails.Enabled")));
			this.bnDetails.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDetails.FlatStyle")));
			this.bnDetails.Font = ((System.Drawing.Font)(resources.GetObject("bnDetails.Font")));
			this.bnDetails.Image = ((System.Drawing.Image)(resources.GetObject("bnDetails.Image")));
			this.bnDetails.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDetails.ImageAlign")));
			this.bnDetails.ImageIndex = ((int)(resources.GetObject("bnDetails.ImageIndex")));
			this.bnDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDetails.ImeMode")));
			this.bnDetails.Location = ((System.Drawing.Point)(resources.GetObject("bnDetails.Location")));
			this.bnDetails.Name = "bnDetails";
			this.bnDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDetails.RightToLeft")));
			this.bnDetails.Size = ((System.Drawing.Size)(resources.GetObject("bnDetails.Size")));
			this.bnDetails.TabIndex = ((int)(resources.GetObject("bnDetails.TabIndex")));
			this.bnDetails.Text = resources.GetString("bnDetails.Text");
			this.bnDetails.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDetails.TextAlign")));
			this.bnDetails.Visible = ((bool)(resources.GetObject("bnDetails.Visible")));
			this.bnDetails.Click += new System.EventHandler(this.Details_Click);
			// 
			// DeviceControl
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.bnDetails);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.bnDetails, 0);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Overridable initialization event to be called in the program, when the form is created.
		/// Fills the device type combo and m_Tbl according to the group and the model.
		/// </summary>
		/// <param name="strGroup"></param>
		/// <param name="usModel"></param>
		/// <param name="strAddress"></param>
		public override void ControlInitialize(String strGroup, UInt16 usModel, String strAddress)
		{
			// The model is kept for Details_Click, where it indexes 12 file names, so it must be
			// between 0 and 11.
			m_usModel = usModel;
			m_strDevGroup = strGroup;

			// An unknown group adds no combo items and leaves m_bBitFlag as it was.
			switch (strGroup)
			{
				case "guibitdevice":
					m_bBitFlag = true;
					// Only the bit group keeps the separator button. The word and system groups
					// hide it.
					SetSeparator(".");

					// For KP3000 the bit combo has three items instead of four, so item positions
					// move down by one.
					if (usModel != this.MELRORIX_MODS_MODEL_KP3000)
					{
						m_ComboDeviceType.Items.Add(MELRORIX_MODS_BITDEV_DCONF);
						m_Tbl[128]= MELRORIX_MODS_BITDEV_DCONF;
					}
					m_ComboDeviceType.Items.Add(MELRORIX_MODS_BITDEV_DINPUT);
					m_Tbl[129]= MELRORIX_MODS_BITDEV_DINPUT;
					m_ComboDeviceType.Items.Add(MELRORIX_MODS_WORDDEV_AINPUT);
					m_Tbl[1]= MELRORIX_MODS_WORDDEV_AINPUT;
					m_ComboDeviceType.Items.Add(MELRORIX_MODS_WORDDEV_ACONF);
					m_Tbl[0]= MELRORIX_MODS_WORDDEV_ACONF;

					break;
				case "guiworddevice":
					m_bBitFlag = false;
					this.ControlShow("BtnSep", false);
					m_ComboDeviceType.Items.Add(MELRORIX_MODS_WORDDEV_AINPUT);
					m_Tbl[1]= MELRORIX_MODS_WORDDEV_AINPUT;
					m_ComboDeviceType.Items.Add(MELRORIX_MODS_WORDDEV_ACONF);
					m_Tbl[0]= MELRORIX_MODS_WORDDEV_ACONF;
					break;
				// The system group offers only A conf.
				case "guidsystemdevice":
					m_bBitFlag = false;
					this.ControlShow("BtnSep", false);
					m_ComboDeviceType.Items.Add(MELRORIX_MODS_WORDDEV_ACONF);
					m_Tbl[0]= MELRORIX_MODS_WORDDEV_ACONF;
					break;
				default:
					break;
			}
		}
		
		private void Details_Click(object sender, System.EventArgs e)
		{
			Assembly assembly=Assembly.GetAssembly(this.GetType());
			// This base name must match the namespace-based name built in MachineControl.
			ResourceManager rm = new ResourceManager("BradeVel.Drivers.MELRORIX_MODS.String", Assembly.GetExecutingAssembly());
			String [] arrFileName = new String[] {"DB1000", "DB2000", "KP1000", "KP2000", "KP3000",
												 "LT230", "LT300", "LT400", "LT830", "JU", "JUSP", "JW"};

			// Update m_strAdress from Control
			UpdateData(true);

			// When UpdateData(false) returns a non-zero result, the address is set to "0001"
			// before the dialog opens.
			if (UpdateData(false) != 0)
				m_EditAddress.Text = "0001";

			// The SDFDir text is joined directly to the file name, so if it names a folder it must
			// end with its own separator. Example: with model 4 the path is the assembly folder, a
			// separator, SDFDir, then "KP3000.sdf".
			m_strSDFPath = String.Format("{0}{1}{2}{3}.sdf", 
					Path.GetDirectoryName(assembly.Location), Path.DirectorySeparatorChar, 
					rm.GetString("SDFDir"), arrFileName[m_usModel]);

			if (!File.Exists(m_strSDFPath))
			{
				// If the file is missing, a warning is shown and the signal dialog does not open.
				MessageBox.Show(this, rm.GetString("NotExists"), rm.GetString("TitleWarn"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			SignalName sn = new SignalName(this);
			sn.ShowDialog();
			sn.Dispose();
		}
	}
}
