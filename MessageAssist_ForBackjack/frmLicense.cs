using System;
using System.Drawing;
using System.Windows.Forms;

namespace MessageAssist_ForBackjack
{
	/// <summary>
	/// Summary description for frmLicense: opened from frmAbout's link; Done closes it.
	/// </summary>
	public class frmLicense : System.Windows.Forms.Form
	{

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;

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
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Done";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// frmLicense
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(131F, 131F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(320, 186);
			this.Menu = this.mainMenu1;
			this.Name = "frmLicense";
			this.Text = "License";
			this.ResumeLayout(false);
		}
		#endregion

		
		public frmLicense()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
