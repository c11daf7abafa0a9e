/*
 * Shows a dialog listing signal names read from the file at the DeviceControl's m_strSDFPath, and
 * writes the chosen entry back into that control's device-type combo and address box.
 * ControlInitialize opens the file and skips to the "[SigData]" line. It then calls ReadDeviceInfo
 * repeatedly, and each call leaves one address/info pair in shared fields, which ControlInitialize
 * filters by the control's device group and passes to AddDeviceList. Any change of list selection
 * updates the DeviceControl at once, and Cancel puts back the values captured in the constructor.
 * The paint handler scrolls to the first selection once, and the resize handler shifts controls by
 * the change in form size.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace BradeVel.Drivers.MELRORIX_MODS
{
	/// <summary>
	/// PLC 信号名選択ダイアログクラスです。
	/// </summary>
	public class SignalName : System.Windows.Forms.Form
	{
		/// <summary>
		/// Captured before any selection so Cancel_Click can restore them; selecting a list item
		/// overwrites the DeviceControl's texts immediately.
		/// </summary>
		private string m_strOldDevice;
		private string m_strOldAddress;

		/// <summary>
		/// Output of ReadDeviceInfo; ControlInitialize reads these after each call that returns
		/// true.
		/// </summary>
		private string m_strAddress = "";
		/// <summary>
		/// Address with no "." held back until a later line decides whether it is listed; used only
		/// for groups other than the word and DSystem ones.
		/// </summary>
		private string m_strNonSepAddress = "";
		private string m_strInfo    = "";
		private string m_strNonSepInfo    = "";

		/// <summary>
		/// Form size at the last resize, the baseline that ReferenceSizeChange measures its deltas
		/// from.
		/// </summary>
		private int m_iWindowWidth;
		private int m_iWindowHeight;
		/// <summary>
		/// Designer gap between the list's bottom and the Select button's top, kept as a minimum
		/// when the form shrinks.
		/// </summary>
		private int m_iFixedDistance;
		/// <summary>
		/// Set once the list is filled so the next Paint scrolls the selected item to the top, then
		/// cleared there.
		/// </summary>
		private bool m_bInitialize;

		/// <summary>
		/// Open only inside ControlInitialize; ReadDeviceInfo reads from it and must not be called
		/// after it is closed.
		/// </summary>
		private System.IO.StreamReader m_SReader;

		private DeviceControl m_DeviceControl;

		private System.Windows.Forms.ListBox lbSignalName;
		private System.Windows.Forms.TextBox tbSearch;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Button btSelect;
		private System.Windows.Forms.Button btCancel;
		private System.ComponentModel.Container components;

		public SignalName(DeviceControl ctr)
		{
			InitializeComponent();

			m_DeviceControl  = ctr;
			// Read before ControlInitialize, whose initial selection fires SelectedIndexChange and
			// overwrites these texts.
			m_strOldDevice   = m_DeviceControl.m_ComboDeviceType.Text;
			m_strOldAddress  = m_DeviceControl.m_EditAddress.Text;

			ControlInitialize();
		}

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

		/// <summary>
		/// Designerサポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SignalName));
			this.lbSignalName = new System.Windows.Forms.ListBox();
			this.tbSearch = new System.Windows.Forms.TextBox();
			this.btSearch = new System.Windows.Forms.Button();
			this.btSelect = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbSignalName
			// 
			this.lbSignalName.AccessibleDescription = resources.GetString("lbSignalName.AccessibleDescription");
			this.lbSignalName.AccessibleName = resources.GetString("lbSignalName.AccessibleName");
			this.lbSignalName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSignalName.Anchor")));
			this.lbSignalName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lbSignalName.BackgroundImage")));
			this.lbSignalName.ColumnWidth = ((int)(resources.GetObject("lbSignalName.ColumnWidth")));
			this.lbSignalName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSignalName.Dock")));
			this.lbSignalName.Enabled = ((bool)(resources.GetObject("lbSignalName.Enabled")));
			this.lbSignalName.Font = ((System.Drawing.Font)(resources.GetObject("lbSignalName.Font")));
			this.lbSignalName.HorizontalExtent = ((int)(resources.GetObject("lbSignalName.HorizontalExtent")));
			this.lbSignalName.HorizontalScrollbar = ((bool)(resources.GetObject("lbSignalName.HorizontalScrollbar")));
			this.lbSignalName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSignalName.ImeMode")));
			this.lbSignalName.IntegralHeight = ((bool)(resources.GetObject("lbSignalName.IntegralHeight")));
			this.lbSignalName.ItemHeight = ((int)(resources.GetObject("lbSignalName.ItemHeight")));
			this.lbSignalName.Location = ((System.Drawing.Point)(resources.GetObject("lbSignalName.Location")));
			this.lbSignalName.Name = "lbSignalName";
			this.lbSignalName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSignalName.RightToLeft")));
			this.lbSignalName.ScrollAlwaysVisible = ((bool)(resources.GetObject("lbSignalName.ScrollAlwaysVisible")));
			this.lbSignalName.Size = ((System.Drawing.Size)(resources.GetObject("lbSignalName.Size")));
			this.lbSignalName.TabIndex = ((int)(resources.GetObject("lbSignalName.TabIndex")));
			this.lbSignalName.Visible = ((bool)(resources.GetObject("lbSignalName.Visible")));
			this.lbSignalName.DoubleClick += new System.EventHandler(this.lbDoubleClick);
			this.lbSignalName.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChange);
			// 
			// tbSearch
			// 
			this.tbSearch.AccessibleDescription = resources.GetString("tbSearch.AccessibleDescription");
			this.tbSearch.AccessibleName = resources.GetString("tbSearch.AccessibleName");
			this.tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbSearch.Anchor")));
			this.tbSearch.AutoSize = ((bool)(resources.GetObject("tbSearch.AutoSize")));
			this.tbSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbSearch.BackgroundImage")));
			this.tbSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbSearch.Dock")));
			this.tbSearch.Enabled = ((bool)(resources.GetObject("tbSearch.Enabled")));
			this.tbSearch.Font = ((System.Drawing.Font)(resources.GetObject("tbSearch.Font")));
			this.tbSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbSearch.ImeMode")));
			this.tbSearch.Location = ((System.Drawing.Point)(resources.GetObject("tbSearch.Location")));
			this.tbSearch.MaxLength = ((int)(resources.GetObject("tbSearch.MaxLength")));
			this.tbSearch.Multiline = ((bool)(resources.GetObject("tbSearch.Multiline")));
			this.tbSearch.Name = "tbSearch";
			this.tbSearch.PasswordChar = ((char)(resources.GetObject("tbSearch.PasswordChar")));
			this.tbSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbSearch.RightToLeft")));
			this.tbSearch.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbSearch.ScrollBars")));
			this.tbSearch.Size = ((System.Drawing.Size)(resources.GetObject("tbSearch.Size")));
			this.tbSearch.TabIndex = ((int)(resources.GetObject("tbSearch.TabIndex")));
			this.tbSearch.Text = resources.GetString("tbSearch.Text");
			this.tbSearch.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbSearch.TextAlign")));
			this.tbSearch.Visible = ((bool)(resources.GetObject("tbSearch.Visible")));
			this.tbSearch.WordWrap = ((bool)(resources.GetObject("tbSearch.WordWrap")));
			// 
			// btSearch
			// 
			this.btSearch.AccessibleDescription = resources.GetString("btSearch.AccessibleDescription");
			this.btSearch.AccessibleName = resources.GetString("btSearch.AccessibleName");
			this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btSearch.Anchor")));
			this.btSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSearch.BackgroundImage")));
			this.btSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btSearch.Dock")));
			this.btSearch.Enabled = ((bool)(resources.GetObject("btSearch.Enabled")));
			this.btSearch.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btSearch.FlatStyle")));
			this.btSearch.Font = ((System.Drawing.Font)(resources.GetObject("btSearch.Font")));
			this.btSearch.Image = ((System.Drawing.Image)(resources.GetObject("btSearch.Image")));
			this.btSearch.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSearch.ImageAlign")));
			this.btSearch.ImageIndex = ((int)(resources.GetObject("btSearch.ImageIndex")));
			this.btSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btSearch.ImeMode")));
			this.btSearch.Location = ((System.Drawing.Point)(resources.GetObject("btSearch.Location")));
			this.btSearch.Name = "btSearch";
			this.btSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btSearch.RightToLeft")));
			this.btSearch.Size = ((System.Drawing.Size)(resources.GetObject("btSearch.Size")));
			this.btSearch.TabIndex = ((int)(resources.GetObject("btSearch.TabIndex")));
			this.btSearch.Text = resources.GetString("btSearch.Text");
			this.btSearch.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSearch.TextAlign")));
			this.btSearch.Visible = ((bool)(resources.GetObject("btSearch.Visible")));
			this.btSearch.Click += new System.EventHandler(this.Search_Click);
			// 
			// btSelect
			// 
			this.btSelect.AccessibleDescription = resources.GetString("btSelect.AccessibleDescription");
			this.btSelect.AccessibleName = resources.GetString("btSelect.AccessibleName");
			this.btSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btSelect.Anchor")));
			this.btSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSelect.BackgroundImage")));
			this.btSelect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btSelect.Dock")));
			this.btSelect.Enabled = ((bool)(resources.GetObject("btSelect.Enabled")));
			this.btSelect.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btSelect.FlatStyle")));
			this.btSelect.Font = ((System.Drawing.Font)(resources.GetObject("btSelect.Font")));
			this.btSelect.Image = ((System.Drawing.Image)(resources.GetObject("btSelect.Image")));
			this.btSelect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSelect.ImageAlign")));
			this.btSelect.ImageIndex = ((int)(resources.GetObject("btSelect.ImageIndex")));
			this.btSelect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btSelect.ImeMode")));
			this.btSelect.Location = ((System.Drawing.Point)(resources.GetObject("btSelect.Location")));
			this.btSelect.Name = "btSelect";
			this.btSelect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btSelect.RightToLeft")));
			this.btSelect.Size = ((System.Drawing.Size)(resources.GetObject("btSelect.Size")));
			this.btSelect.TabIndex = ((int)(resources.GetObject("btSelect.TabIndex")));
			this.btSelect.Text = resources.GetString("btSelect.Text");
			this.btSelect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSelect.TextAlign")));
			this.btSelect.Visible = ((bool)(resources.GetObject("btSelect.Visible")));
			this.btSelect.Click += new System.EventHandler(this.Select_Click);
			// 
			// btCancel
			// 
			this.btCancel.AccessibleDescription = resources.GetString("btCancel.AccessibleDescription");
			this.btCancel.AccessibleName = resources.GetString("btCancel.AccessibleName");
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btCancel.Anchor")));
			this.btCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancel.BackgroundImage")));
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btCancel.Dock")));
			this.btCancel.Enabled = ((bool)(resources.GetObject("btCancel.Enabled")));
			this.btCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btCancel.FlatStyle")));
			this.btCancel.Font = ((System.Drawing.Font)(resources.GetObject("btCancel.Font")));
			this.btCancel.Image = ((System.Drawing.Image)(resources.GetObject("btCancel.Image")));
			this.btCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancel.ImageAlign")));
			this.btCancel.ImageIndex = ((int)(resources.GetObject("btCancel.ImageIndex")));
			this.btCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btCancel.ImeMode")));
			this.btCancel.Location = ((System.Drawing.Point)(resources.GetObject("btCancel.Location")));
			this.btCancel.Name = "btCancel";
			this.btCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btCancel.RightToLeft")));
			this.btCancel.Size = ((System.Drawing.Size)(resources.GetObject("btCancel.Size")));
			this.btCancel.TabIndex = ((int)(resources.GetObject("btCancel.TabIndex")));
			this.btCancel.Text = resources.GetString("btCancel.Text");
			this.btCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancel.TextAlign")));
			this.btCancel.Visible = ((bool)(resources.GetObject("btCancel.Visible")));
			this.btCancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// SignalName
			// 
			this.AcceptButton = this.btSelect;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScale = false;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btSelect);
			this.Controls.Add(this.btSearch);
			this.Controls.Add(this.tbSearch);
			this.Controls.Add(this.lbSignalName);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "SignalName";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.SizeChanged += new System.EventHandler(this.ReferenceSizeChange);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.SignalNamePaint);
			this.ResumeLayout(false);

		}

		//******************************************
		public bool ReadDeviceInfo()
		{
			// Reads lines until one has at least four characters before its first tab; that part
			// becomes the address and the text after the run of tabs becomes the info. For example
			// "X0010\t\tStart" gives "X0010" and "Start". Returns false at end of file or at
			// another "[SigData]" line, leaving the previous values in the fields.
			int  iTabIndex  = 0;
			bool bExecution = false;
			string strLine;
			while ((strLine = m_SReader.ReadLine()) != "[SigData]")
			{
				if (strLine == null)
					break;

				iTabIndex = strLine.IndexOf("\t", 0);

				if (iTabIndex >= 0)
				{
					m_strAddress = strLine.Substring(0, iTabIndex);

					if (m_strAddress.Length >= 4)
					{
						iTabIndex++;
						// Skips any further tabs; if the line ends in tabs the index reaches
						// Length and the info becomes empty.
						for (; iTabIndex < strLine.Length && strLine.Substring(iTabIndex, 1) == "\t"; iTabIndex++);

						m_strInfo = strLine.Substring(iTabIndex);
						bExecution = true;
						break;
					}
				}
			}
			return bExecution;
		}

		//******************************************
		public void AddDeviceList(string strAddress, string strInfo)
		{
			// Addresses are padded to 12 so the info column lines up, and a longer address still
			// gets one space. SelectedIndexChange recovers the address by cutting at the first
			// space, so an address must not contain a space.
			string strListInfo = strAddress.PadRight(11) + " ";
			strListInfo += strInfo;

			lbSignalName.Items.Add(strListInfo);
		}

		//******************************************
		public void ControlInitialize()
		{
			int iIndex = -1;
			Point InilocLB = lbSignalName.Location;
			Point InilocBT = btSelect.Location;
			string strLine    = "";
			string strSubAddr = "";
			string strOld     = "";

			Cursor = Cursors.WaitCursor;

			m_iWindowWidth = this.Width;
			m_iWindowHeight = this.Height;
			// Taken from the designer layout before any resize changes it.
			m_iFixedDistance = InilocBT.Y - InilocLB.Y - lbSignalName.Height;

			// A missing file leaves the list empty with no message.
			if (System.IO.File.Exists(m_DeviceControl.m_strSDFPath) == false)
			{
				Cursor = Cursors.Default;
				return;
			}

			m_SReader = System.IO.File.OpenText(m_DeviceControl.m_strSDFPath);

			// Skips the header; if "[SigData]" never appears the list stays empty.
			while ((strLine = m_SReader.ReadLine()) != "[SigData]")
			{
				if (strLine == null)
				{
					m_SReader.Close();
					Cursor = Cursors.Default;
					return;
				}
			}

			while (ReadDeviceInfo() == true)
			{
				// Word group lists only undotted addresses whose first character is one of the two
				// word prefixes; the DSystem group below accepts only the ACONF prefix.
				if (m_DeviceControl.m_strDevGroup == "guiworddevice")
				{	//ワード型デバイスの場合
					strSubAddr = m_strAddress.Substring(0, 1);
					if ((strSubAddr == m_DeviceControl.MELRORIX_MODS_WORDDEV_AINPUT || strSubAddr == m_DeviceControl.MELRORIX_MODS_WORDDEV_ACONF) && m_strAddress.IndexOf(".", 0) < 0)
					{	//サブアドレスがAWorDの場合
						AddDeviceList(m_strAddress, m_strInfo);
					}
				}
				else if (m_DeviceControl.m_strDevGroup == "guidsystemdevice")
				{	//DSystem型デバイスの場合
					strSubAddr = m_strAddress.Substring(0, 1);
					if ((strSubAddr == m_DeviceControl.MELRORIX_MODS_WORDDEV_ACONF) && m_strAddress.IndexOf(".", 0) < 0)
					{
						AddDeviceList(m_strAddress, m_strInfo);
					}
				}
				else
				{	//ワード型デバイス以外の場合
					// An undotted address is held and listed later only if the next dotted address
					// does not contain it, or when another undotted one arrives. For example
					// "M100" then "M100.01" lists only "M100.01", while "M100" then "M200" lists
					// "M100" and holds "M200".
					if (m_strAddress.IndexOf(".", 0) < 0)
					{
						if (m_strNonSepAddress.Length > 0)
							AddDeviceList(m_strNonSepAddress, m_strNonSepInfo);
						m_strNonSepAddress = m_strAddress;
						m_strNonSepInfo    = m_strInfo;
					}
					else
					{
						if (m_strNonSepAddress.Length > 0)
						{
							if (m_strAddress.IndexOf(m_strNonSepAddress, 0) < 0)
								AddDeviceList(m_strNonSepAddress, m_strNonSepInfo);
							m_strNonSepAddress = "";
							m_strNonSepInfo    = "";
						}
						AddDeviceList(m_strAddress, m_strInfo);
					}
				}
			}
			m_SReader.Close();

			// Flushes an address still held after the last line.
			if (m_strNonSepAddress.Length > 0)
				AddDeviceList(m_strNonSepAddress, m_strNonSepInfo);

			m_bInitialize = true;
			// Tries the full old device plus address, then the part before ".", then the first
			// entry starting with the device type. For example device "D", address "100.05" tries
			// "D100.05", then "D100". Matching is by substring, so "D100" can select "D1000" if
			// that comes first.
			strOld = m_DeviceControl.m_ComboDeviceType.Text + m_strOldAddress;
			if (lbSignalName.Items.Count > 0)
			{
				if (SearchIdentifer(strOld) == false)
				{
					iIndex = strOld.IndexOf(".", 0);

					if (iIndex >= 0)
					{
						strOld = strOld.Substring(0, iIndex);
						if (SearchIdentifer(strOld) == false)
							SearchFirstAddress(m_DeviceControl.m_ComboDeviceType.Text);
					}
					else
					{
						SearchFirstAddress(m_DeviceControl.m_ComboDeviceType.Text);
					}
				}
			}

			Cursor = Cursors.Default;
		}

		//**********************リスト選択*****************************
		private void SelectedIndexChange(object sender, System.EventArgs e)
		{
			// Guards against the handler firing with no selection.
			if (lbSignalName.SelectedIndex < 0)
				return;

			int iSpaceIndex;
			string strAddress;
			string strSubAddr;

			strAddress = lbSignalName.SelectedItem.ToString();
			iSpaceIndex = strAddress.IndexOf(" ", 0);
			// The address is the text before the first space that AddDeviceList put after it.
			strAddress = strAddress.Substring(0, iSpaceIndex);

			// First character goes to the device combo and the rest to the address box. For bit
			// devices, a word-prefix address without "." gets ".00" appended, so prefix plus "12"
			// becomes address "12.00".
			if (m_DeviceControl.m_bBitFlag == false)
			{	//ビット型デバイス以外の場合
				m_DeviceControl.m_ComboDeviceType.Text = strAddress.Substring(0, 1);
				m_DeviceControl.m_EditAddress.Text = strAddress.Substring(1);
			}
			else
			{	//ビット型デバイスの場合
				strSubAddr = strAddress.Substring(0, 1);
				m_DeviceControl.m_ComboDeviceType.Text = strSubAddr;
				if ( strSubAddr == m_DeviceControl.MELRORIX_MODS_WORDDEV_AINPUT || strSubAddr == m_DeviceControl.MELRORIX_MODS_WORDDEV_ACONF)
				{	//ワード型デバイス指示の場合
					if (strAddress.IndexOf(".", 0) < 0)
					{	//指示単位指定がない場合
						m_DeviceControl.m_EditAddress.Text = strAddress.Substring(1) + ".00";
					}
					else
					{
						m_DeviceControl.m_EditAddress.Text = strAddress.Substring(1);
					}
				}
				else
				{	//ビット型デバイスの場合
					m_DeviceControl.m_EditAddress.Text = strAddress.Substring(1);
				}
			}
			// Repaints the DeviceControl now so the change is visible while the dialog is still
			// open.
			m_DeviceControl.Invalidate();
			m_DeviceControl.Update();
		}

		//****************************OKボタンクリック**********************
		private void Select_Click(object sender, System.EventArgs e)
		{
			// Reapplies the current selection before closing; with nothing selected the
			// DeviceControl keeps whatever was last written.
			SelectedIndexChange(sender, e);
			// 信号名選択ダイアログクラスを閉じます。
			Close();
		}

		//****************************検索ボタンクリック**********************
		private void Search_Click(object sender, System.EventArgs e)
		{
			ResourceManager resources = new System.Resources.ResourceManager("BradeVel.Drivers.MELRORIX_MODS.String", Assembly.GetExecutingAssembly());
		
			
			// Empty text only warns; otherwise the search starts after the current selection, so
			// repeated clicks step through successive matches.
			if (tbSearch.Text.Length != 0)
			{
				bool bSearch = SearchIdentifer(tbSearch.Text);
				if (bSearch == false)
				{
					MessageBox.Show(this,
					    resources.GetString("SearchNone"),
						resources.GetString("TitleInfo"), 
					 	MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				MessageBox.Show(this,
					resources.GetString("WarnInput"),
					resources.GetString("TitleWarn"), 
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);

			}
		}

		//****************************Cancelボタンクリック**********************
		private void Cancel_Click(object sender, System.EventArgs e)
		{
			//アドレスを元に戻す。
			m_DeviceControl.m_ComboDeviceType.Text = m_strOldDevice;
			m_DeviceControl.m_EditAddress.Text     = m_strOldAddress;
			m_DeviceControl.Invalidate();
			m_DeviceControl.Update();

			// 信号名選択ダイアログクラスを閉じます。
			Close();
		}

		//****************************リストボックスダブルクリック**********************
		private void lbDoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Acts only when the double-click lands on an item, not on blank list space; any
				// exception is swallowed.
				Point MousePoint = lbSignalName.PointToClient(Control.MousePosition);
				if (lbSignalName.IndexFromPoint(MousePoint) != ListBox.NoMatches) 
				{
					Select_Click(sender, e);
				}	
			}
			catch
			{
			}
		}

		//****************************検索関数**********************
		private bool SearchIdentifer(string strKeyWord)
		{
			string strItem;
			int iMaxIndex = 0;
			int iIndex    = 0;
			int iSearch;

			// Case-insensitive substring match over the whole line, info column included. Starts
			// one past the selection and wraps, testing each item once: with 5 items and selection
			// 3 it checks 4, 0, 1, 2, 3.
			strKeyWord = strKeyWord.ToUpper();
			iMaxIndex = lbSignalName.Items.Count;
			iIndex = lbSignalName.SelectedIndex + 1;
			if (iIndex >= iMaxIndex)
				iIndex = 0;
			
			for (iSearch = 0; iSearch < iMaxIndex; iSearch++)
			{
				strItem = lbSignalName.Items[iIndex].ToString();
				strItem = strItem.ToUpper();

				if (strItem.IndexOf(strKeyWord) != -1)
				{
					lbSignalName.SetSelected(iIndex, true);
					return true;
				}

				iIndex++;
				if (iIndex >= iMaxIndex)
					iIndex = 0;
			}
			return false;
		}
		//***********************************************************
		private bool SearchFirstAddress(string strDevice)
		{
			string strItem;
			int iMaxIndex = 0;
			int iIndex    = 0;


			iMaxIndex = lbSignalName.Items.Count;

			for (iIndex = 0; iIndex < iMaxIndex; iIndex++)
			{
				strItem = lbSignalName.Items[iIndex].ToString();
				// Case-sensitive prefix match from the top of the list.
				if (strItem.IndexOf(strDevice) == 0)
				{
					lbSignalName.SetSelected(iIndex, true);
					return true;
				}
			}
			return false;
		}
		//***********************************************************

		//****************************リストボックス初期化**********************
		private void SignalNamePaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{		
			if (m_bInitialize == true)
			{
				// Runs only on the first paint after initialization, scrolling the selected item
				// to the top of the list.
				lbSignalName.TopIndex = lbSignalName.SelectedIndex;
				m_bInitialize = false;
			}
		}

		//****************************ウィンドウサイズ変更時処理**********************
		private void ReferenceSizeChange(object sender, System.EventArgs e)
		{
			Point p_tbsearch = tbSearch.Location;
			// Each control moves by the change in form size since the last resize. For example, a
			// height change from 300 to 340 moves it down 40.
			tbSearch.Location = new Point(p_tbsearch.X, p_tbsearch.Y + this.Height - m_iWindowHeight);

			Point p_btselect = btSelect.Location;
			btSelect.Location = new Point(p_btselect.X, p_btselect.Y + this.Height - m_iWindowHeight);

			Point p_btsearch = btSearch.Location;
			btSearch.Location = new Point(p_btsearch.X + this.Width - m_iWindowWidth, p_btsearch.Y + this.Height - m_iWindowHeight);

			Point p_btcancel = btCancel.Location;
			btCancel.Location = new Point(p_btcancel.X + this.Width - m_iWindowWidth, p_btcancel.Y + this.Height - m_iWindowHeight);
						
			// The list grows or shrinks by the same width and height delta that moved the buttons.
			lbSignalName.Width = lbSignalName.Width + this.Width - m_iWindowWidth;
			lbSignalName.Height = lbSignalName.Height + this.Height - m_iWindowHeight;

			Point p_btlb = lbSignalName.Location;
			Point p_btbt = btSelect.Location;
			// If the list's bottom would come closer to the Select button than the designer gap,
			// its height is clamped to restore that gap.
			int iDistance = p_btbt.Y - p_btlb.Y - lbSignalName.Height;
			if (iDistance < m_iFixedDistance)
				lbSignalName.Height = p_btbt.Y - p_btlb.Y - m_iFixedDistance;

			// New baseline so the next resize moves controls only by its own change.
			m_iWindowWidth = this.Width;
			m_iWindowHeight = this.Height;

			this.Invalidate();
		}
	}
}
