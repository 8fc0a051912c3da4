/*
 * Hides or restores the 3G connection by moving the binary DevCfg and Entry values of the HKCU
 * Comm\RasBook\KTF IE GPRS registry entry to NoDevCfg and NoEntry and back. uf_Exist_3G counts the
 * connection as present when DevCfg holds a non-string value, and the Load handler sets the label
 * and check box from it. Done compares the check box with that state and changes the registry only
 * when they differ.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;

namespace MessageAssist_ForBackjack
{
	/// <summary>
	/// Summary description for frm3GChanger.
	/// </summary>
	public class frm3GChanger : System.Windows.Forms.Form
	{
		
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.CheckBox ckb_3GEnable;
		private System.Windows.Forms.Label lbl_Status;
		private System.ComponentModel.IContainer components;

		public frm3GChanger()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Reads DevCfg as a string, so only a binary value makes the cast throw and sets true. A
		/// missing value returns the "" default and a missing key returns null; both cast without
		/// error and give false.
		/// </summary>
		public bool uf_Exist_3G()
		{
			bool lb_Exist = false;
			
			try 
			{
				string us_Temp =  (string) Registry.GetValue("HKEY_CURRENT_USER\\Comm\\RasBook\\KTF IE GPRS","DevCfg", "");
			}
			catch 
			{
				lb_Exist = true;
			}
		
			return lb_Exist;
		}

		public void up_Enable3G()
		{
			byte[] DevCfgByte =  Registry.GetValue("HKEY_CURRENT_USER\\Comm\\RasBook\\KTF IE GPRS","NoDevCfg", "") as byte[];
			byte[] EntryByte =  Registry.GetValue("HKEY_CURRENT_USER\\Comm\\RasBook\\KTF IE GPRS","NoEntry", "") as byte[];
			// Nothing saved by up_Disable3G: there is no pair to move back.
			if (DevCfgByte == null || EntryByte == null)
				return;

			// The copies are written before NoDevCfg and NoEntry are deleted, so the bytes stay in
			// the registry under at least one pair of names throughout.
			Registry.SetValue("HKEY_CURRENT_USER\\Comm\\RasBook\\KTF IE GPRS","DevCfg", DevCfgByte);
			Registry.SetValue("HKEY_CURRENT_USER\\Comm\\RasBook\\KTF IE GPRS","Entry", EntryByte);
			
			RegistryKey RasBookKey = Registry.CurrentUser.OpenSubKey("Comm\\RasBook\\KTF IE GPRS", true);
			RasBookKey.DeleteValue("NoDevCfg");
			RasBookKey.DeleteValue("NoEntry");
			RasBookKey.Close();
		}
		
		public void up_Disable3G()
		{
			// The direct byte[] casts expect DevCfg and Entry to be binary values; menuItem1_Click
			// calls this only after uf_Exist_3G returned true.
			byte[] DevCfgByte =  (byte[]) Registry.GetValue("HKEY_CURRENT_USER\\Comm\\RasBook\\KTF IE GPRS","DevCfg", "");
			byte[] EntryByte =  (byte[]) Registry.GetValue("HKEY_CURRENT_USER\\Comm\\RasBook\\KTF IE GPRS","Entry", "");

			Registry.SetValue("HKEY_CURRENT_USER\\Comm\\RasBook\\KTF IE GPRS","NoDevCfg", DevCfgByte);
			Registry.SetValue("HKEY_CURRENT_USER\\Comm\\RasBook\\KTF IE GPRS","NoEntry", EntryByte);

			RegistryKey RasBookKey = Registry.CurrentUser.OpenSubKey("Comm\\RasBook\\KTF IE GPRS", true);
			RasBookKey.DeleteValue("DevCfg");
			RasBookKey.DeleteValue("Entry");		
			RasBookKey.Close();
		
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.ckb_3GEnable = new System.Windows.Forms.CheckBox();
			this.lbl_Status = new System.Windows.Forms.Label();

			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Done";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);

			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Cancel";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// ckb_3GEnable
			// 
			this.ckb_3GEnable.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
			this.ckb_3GEnable.Location = new System.Drawing.Point(23, 19);
			this.ckb_3GEnable.Name = "ckb_3GEnable";
			this.ckb_3GEnable.Size = new System.Drawing.Size(235, 18);
			this.ckb_3GEnable.TabIndex = 6;
			this.ckb_3GEnable.Text = "3G 사용 유/무";

			// 
			// lbl_Status
			// 
			this.lbl_Status.Font = new System.Drawing.Font("Nina", 7F, System.Drawing.FontStyle.Regular);
			this.lbl_Status.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.lbl_Status.Location = new System.Drawing.Point(21, 51);
			this.lbl_Status.Name = "lbl_Status";
			this.lbl_Status.Size = new System.Drawing.Size(280, 24);
 



			// 
			// frm3GChanger
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(131F, 131F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(320, 186);
			this.Controls.Add(this.lbl_Status);
			this.Controls.Add(this.ckb_3GEnable);


			this.Menu = this.mainMenu1;
			this.Name = "frm3GChanger";
			this.Text = "3G 사용 권한 설정";
			this.Load += new System.EventHandler(this.frm3GChanger_Load);





			this.ResumeLayout(false);

		}
		#endregion

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			if (ckb_3GEnable.Checked)
			{
				// Enabling runs only while the entry is hidden, and the message appears only if
				// uf_Exist_3G confirms the restored DevCfg afterwards.
				if (!uf_Exist_3G())
				{
					up_Enable3G();
					if (uf_Exist_3G())
						MessageBox.Show("3G Internet 사용이 가능하도록 설정되었습니다.");		
				}
			}
			else
			{
				// Disabling runs only when DevCfg is present; when the check box already matches
				// the registry, the form just closes.
				if (uf_Exist_3G())
				{
					up_Disable3G();
					MessageBox.Show("3G Internet 사용이 불가능하도록 설정되었습니다.");		
				}
			
			}

			Close();
		}

		private void frm3GChanger_Load(object sender, System.EventArgs e)
		{
			bool lb_3GExist = uf_Exist_3G();

			if (lb_3GExist)
			{
				lbl_Status.Text = "Status : 3G Internet 사용 가능";
				ckb_3GEnable.Checked = true;
			}
			else
			{
				lbl_Status.Text = "Status : 3G Internet 사용 불가";
				ckb_3GEnable.Checked = false;
			}
			

		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
				Close();
		}
	}
}
