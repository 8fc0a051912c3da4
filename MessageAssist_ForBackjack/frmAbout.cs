/*
 * Shows a fixed text box with version and contact text; Done closes the form, and a link label
 * opens frmLicense as an owned modal dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MessageAssist_ForBackjack
{
	/// <summary>
	/// Summary description for frmAbout.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.LinkLabel linkLabel1;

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
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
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
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
			this.textBox1.HideSelection = false;
			this.textBox1.Location = new System.Drawing.Point(3, 8);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(313, 156);
			this.textBox1.TabIndex = 0;
			this.textBox1.TabStop = false;
			this.textBox1.Text = "Version 2.31\r\n\r\n제작자: 홍길동\r\nE-Mail : author@mail.example\r\n\r\nBlackjack Assis" +
				"t는 완전 무료소트프웨어입니다. ";

			// 
			// linkLabel1
			// 
			this.linkLabel1.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Underline);
			this.linkLabel1.Location = new System.Drawing.Point(225, 167);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(91, 18);
			this.linkLabel1.TabIndex = 1;
			this.linkLabel1.Text = "후원금 지원";
			this.linkLabel1.Visible = false;
			this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
			// 
			// frmAbout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(131F, 131F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(320, 186);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.textBox1);
			this.Menu = this.mainMenu1;
			this.Name = "frmAbout";
			this.Text = "About";
			this.ResumeLayout(false);
		}
		#endregion

		
		public frmAbout()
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

		/// <summary>
		/// The label is created with Visible set to false, so this runs only once it is shown;
		/// ShowDialog blocks until frmLicense closes, and Owner is set first so the dialog belongs
		/// to this form.
		/// </summary>
		private void linkLabel1_Click(object sender, System.EventArgs e)
		{
			frmLicense frm = new frmLicense();
			frm.Owner = this;
			frm.ShowDialog();
		}
	}
}
