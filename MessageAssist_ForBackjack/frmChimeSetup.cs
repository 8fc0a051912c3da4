/*
 * Edits the hourly chime settings (start hour, end hour, on/off flag and volume step), which
 * Load_Setup reads from and Save_Setup writes to HKCU\Software\Blackjack_Assist as integers.
 * Volume is handled as a step from 0 (OFF) to 5 (VERY_HIGH), converted to and from the combo box
 * names and the raw waveOut values in Volumes. Picking a volume applies it to the system and plays
 * a sample, so the constructor records the current step and both Done and Cancel restore it; only
 * Done saves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using System.Threading;


namespace MessageAssist_ForBackjack
{
	public class frmChimeSetup : System.Windows.Forms.Form
	{
		/// <summary>
		/// P/Invoke of PlaySound; flags 0 plays synchronously and 1 asynchronously, as used below.
		/// </summary>
		public class WavPlayer
		{
			[DllImport("COREDLL.dll", EntryPoint="PlaySound", SetLastError=true)]
			public static extern int PlaySound(string szSound,  IntPtr hMod, int flags);
		}

		public class Vibration_Set 
		{
			[ DllImport( "aygshell.dll" ) ]
			public static extern int Vibrate(int cvn, IntPtr rgvn, bool fRepeat, uint dwTimeout);
			
			[DllImport("aygshell.dll")]
			public static extern int VibrateStop();
			
		}
		
		public string us_AppPath;
		public bool ub_SoundCheck;
		public int ui_Active_Call;
		public int ui_PlayCount;
		public int ui_TickCount;
		public int ui_SystemVolume;
		public int ui_ChimeSetVolume;
		public bool ub_SMSFileChange;
		public bool ub_ChimeVolumeChange;
		public int ui_MissingUse;
		public int ui_ChimeStart;
		public int ui_ChimeEnd;
		public int ui_ChimeUse;

		public int ui_NotifyCount = 10;
		public int PlayInterval = 120;
		public string us_SMSFileName = @"\Windows\SMS3.WAV";
		/// <summary>
		/// Volume step (0 to 5) read at construction; both menu handlers put it back so previews do
		/// not leave the system volume changed.
		/// </summary>
		int ui_NowVol;
		


		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.CheckBox ckb_Vibration;
		private System.Windows.Forms.ComboBox cbb_ChimeVolume;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox ckb_ChimeUse;
		private System.Windows.Forms.ComboBox cbb_ChimeEnd;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbb_ChimeStart;
		private System.Windows.Forms.Timer timer1;


		/// <summary>
		/// The raw waveOut value holds one 16-bit level per channel, so LOW is 0x3333 on left and
		/// right. A level between the steps is read as the nearest one.
		/// </summary>
		public static Volumes Volume
		{
			get
			{
				// Get the volume.
				var dwVolume = 0;
				waveOutGetVolume(IntPtr.Zero, ref dwVolume);
				switch (dwVolume)
				{
					case (int) Volumes.OFF:
						return Volumes.OFF;
						
					case (int) Volumes.LOW:
						return Volumes.LOW;

					case (int) Volumes.NORMAL:
						return Volumes.NORMAL;

					case (int) Volumes.MEDIUM:
						return Volumes.MEDIUM;

					case (int) Volumes.HIGH:
						return Volumes.HIGH;

					case (int) Volumes.VERY_HIGH:
						return Volumes.VERY_HIGH;

					// A level set elsewhere between the steps reads back as the nearest step, so
					// closing the form does not mute it.
					default:
						// For a low word of 0x5000: (0x5000 + 0x1999) / 0x3333 = 2, and 2 * LOW
						// gives NORMAL; 0xFFFF gives 5, and 5 * LOW wraps to VERY_HIGH (-1). Only
						// the low word, the left channel, is used.
						return (Volumes) unchecked((int) Volumes.LOW * (((dwVolume & 0xFFFF) + 0x1999) / 0x3333));
				}
			}
			set { waveOutSetVolume(IntPtr.Zero, (int) value); }
		}

		public void VibrateStart() 
		{
			// Starts a repeating vibration with no pattern array and the largest timeout value;
			// Vibration_Time pairs it with VibrateStop.
			Vibration_Set.Vibrate(0, IntPtr.Zero, true, 0xffffffff);
		}

        public void Vibration_Time(int milsec)
        {
            VibrateStart();
            // Thread.Sleep blocks the calling thread, so on the UI thread the form does not
            // respond until the vibration stops.
            Thread.Sleep(milsec);
            Vibration_Set.VibrateStop();
        }

		public int NowVolume()
		{
			// Goes through the enum name, so a Volume reading maps to its 0 to 5 step; the
			// starting 5 is kept for any other name.
			string nVol = Volume.ToString();
			int NowVol = 5;
			
			if (nVol == "OFF")
				NowVol = 0;
			else if (nVol == "LOW")
				NowVol = 1;
			else if (nVol == "NORMAL")
				NowVol = 2;
			else if (nVol == "MEDIUM")
				NowVol = 3;
			else if (nVol == "HIGH")
				NowVol = 4;
			else if (nVol == "VERY_HIGH")
				NowVol = 5;
			
			return NowVol;
		}

		public static void intToVolume(int ai_VolumeInt)
		{
			// Values outside 0 to 5 leave the system volume unchanged.
			if (ai_VolumeInt == 0)
				Volume = Volumes.OFF;
			else if (ai_VolumeInt == 1)
				Volume = Volumes.LOW;
			else if (ai_VolumeInt == 2)
				Volume = Volumes.NORMAL;
			else if (ai_VolumeInt == 3)
				Volume = Volumes.MEDIUM;
			else if (ai_VolumeInt == 4)
				Volume = Volumes.HIGH;
			else if (ai_VolumeInt == 5)
				Volume = Volumes.VERY_HIGH;
		}

		public static int VolumeStrToInt(string as_String)
		{
			// Text matching none of the six names counts as 5.
			int ui_Volume = 5;
			
			if (as_String == "OFF")
				ui_Volume = 0;
			else if (as_String == "LOW")
				ui_Volume = 1;
			else if (as_String == "NORMAL")
				ui_Volume = 2;
			else if (as_String == "MEDIUM")
				ui_Volume = 3;
			else if (as_String == "HIGH")
				ui_Volume = 4;
			else if (as_String == "VERY_HIGH")
				ui_Volume = 5;

			return ui_Volume;
		}

		public static string VolumeIntToStr(int ai_VolumeInt)
		{
			// Numbers outside 0 to 5 map to VERY_HIGH, so a bad stored Chime_Volume shows as
			// VERY_HIGH.
			string us_Volume = "VERY_HIGH";
			
			if (ai_VolumeInt == 0)
				us_Volume = "OFF";
			else if (ai_VolumeInt == 1)
				us_Volume = "LOW";
			else if (ai_VolumeInt == 2)
				us_Volume = "NORMAL";
			else if (ai_VolumeInt == 3)
				us_Volume = "MEDIUM";
			else if (ai_VolumeInt == 4)
				us_Volume = "HIGH";
			else if (ai_VolumeInt == 5)
				us_Volume = "VERY_HIGH";

			return us_Volume;
		}

		/// <summary>
		/// Fills both hour lists with "0" to "23" as strings; the constructor calls this before
		/// Load_Setup sets their text.
		/// </summary>
		public void FormInit()
		{
			// 콤보 박스 0~23
			for (int i = 0; i <= 23; i++)
			{
				cbb_ChimeStart.Items.Add(Convert.ToString(i));
				cbb_ChimeEnd.Items.Add(Convert.ToString(i));
			}
			
			ckb_ChimeUse.Focus();

		}

		public enum Volumes : int
		{
			OFF = 0x00000000,
			/// <summary>
			/// Each step repeats a 16-bit level in both halves, one per channel; MEDIUM and above
			/// exceed int.MaxValue and need unchecked casts, making VERY_HIGH equal -1.
			/// </summary>
			LOW = 0x33333333,
			NORMAL = 0x66666666,
			MEDIUM = unchecked((int) 0x99999999),
			HIGH = unchecked((int) 0xCCCCCCCC),
			VERY_HIGH = unchecked((int) 0xFFFFFFFF)
		}

		public frmChimeSetup()
		{
			InitializeComponent();
			
			// The app folder comes from the assembly's CodeBase; the volume preview builds its
			// sample chime path from it.
			us_AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
			FormInit();
			Load_Setup();
			ui_NowVol = NowVolume();
			
			timer1.Enabled = true;
			
		}

		[DllImport("coredll.dll", EntryPoint = "waveOutSetVolume", SetLastError = true)]
		public static extern int waveOutSetVolume(IntPtr device, int volume);

		[DllImport("coredll.dll", EntryPoint = "waveOutGetVolume", SetLastError = true)]
		public static extern int waveOutGetVolume(IntPtr device, ref int volume);
		private int up_PasswordDecode(int ai_Pass)
		{
			// XOR with a fixed constant, so applying it twice returns the input.
			var ui_First = ai_Pass ^ 1451;
			
			return ui_First;
		
		}
	    
		private void up_PlayMissingSound()
		{
			WavPlayer.PlaySound(us_SMSFileName, IntPtr.Zero, 0);
		}
	    
		public void Load_Setup()
		{
			// The defaults 7, 1, 1 and 3 apply when a value or the whole key is absent.
			ui_ChimeStart = (int) (Registry.GetValue("HKEY_CURRENT_USER\\Software\\Blackjack_Assist","Chime_Start", 7) ?? 7);
			ui_ChimeEnd = (int) (Registry.GetValue("HKEY_CURRENT_USER\\Software\\Blackjack_Assist","Chime_End", 1) ?? 1);
			ui_ChimeUse = (int) (Registry.GetValue("HKEY_CURRENT_USER\\Software\\Blackjack_Assist","Chime_Active", 1) ?? 1);
			ui_ChimeSetVolume = (int) (Registry.GetValue("HKEY_CURRENT_USER\\Software\\Blackjack_Assist","Chime_Volume", 3) ?? 3);

			cbb_ChimeStart.Text = System.Convert.ToString(ui_ChimeStart);
			cbb_ChimeEnd.Text = System.Convert.ToString(ui_ChimeEnd);
			// Only a stored 1 checks the box; any other number leaves it unchecked.
			if (ui_ChimeUse == 1)
				ckb_ChimeUse.Checked = true;
			else
				ckb_ChimeUse.Checked = false;

			cbb_ChimeVolume.Text = VolumeIntToStr(ui_ChimeSetVolume);			


		} // Load Setup
	
	   
		public void Save_Setup()
		{
				
			// Both hours are parsed before the first SetValue, so non-numeric combo text throws
			// and nothing is written.
			int ui_Start = System.Convert.ToInt16(cbb_ChimeStart.Text);
			int ui_End = System.Convert.ToInt16(cbb_ChimeEnd.Text);

			Registry.SetValue("HKEY_CURRENT_USER\\Software\\Blackjack_Assist","Chime_Start", ui_Start);
			Registry.SetValue("HKEY_CURRENT_USER\\Software\\Blackjack_Assist","Chime_End", ui_End);

			if (ckb_ChimeUse.Checked)
				Registry.SetValue("HKEY_CURRENT_USER\\Software\\Blackjack_Assist","Chime_Active", 1);
			else
				Registry.SetValue("HKEY_CURRENT_USER\\Software\\Blackjack_Assist","Chime_Active", 0);

			int ui_Volume = VolumeStrToInt(cbb_ChimeVolume.Text);
			Registry.SetValue("HKEY_CURRENT_USER\\Software\\Blackjack_Assist","Chime_Volume", ui_Volume);

			
		} // Save SetUp

		
		public void MakeShortcut()
		{
		
			string us_Shortcut = @"\Windows\StartUp\" + "BlackjackAssist_Console.lnk";
			string us_str = "61#" + "\"\\Program Files\\Blackjack_Assist\\Blackjack_Assist_Console.exe\"";
            
			// GetBytes emits no byte order mark even with the true argument, so the file holds
			// just the UTF-8 text; FileMode.Create replaces an existing shortcut.
			byte[] writeByte = new UTF8Encoding(true).GetBytes(us_str);

			FileStream fls = File.Open(us_Shortcut, FileMode.Create);
			fls.Write(writeByte, 0, writeByte.Length);
			fls.Close();
		
		} // MakeShortcut
	
		
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// Cancel restores the starting volume without saving anything.
			intToVolume(ui_NowVol);
			Close();
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			// Settings are saved before the volume is restored; if Save_Setup throws, the rest of
			// this handler, Close included, does not run.
			Save_Setup();
			timer1.Enabled = false;
			intToVolume(ui_NowVol);
			Close();
		}

		private void cbb_ChimeVolume_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			// Set only by GotFocus, so selection changes before the user first focuses the box,
			// such as text set by Load_Setup, neither change the volume nor play.
			if (this.ub_ChimeVolumeChange)
			{
				string SoundFile =  us_AppPath + "\\Chime_Data\\12h.wav";
				var ui_Volume = VolumeStrToInt(cbb_ChimeVolume.Text);
				intToVolume(ui_Volume);
				// The new level stays in effect after the asynchronous sample plays, until Done or
				// Cancel puts back ui_NowVol.
				WavPlayer.PlaySound(SoundFile, IntPtr.Zero, 1);

			}
		}

		private void cbb_ChimeVolume_GotFocus_1(object sender, System.EventArgs e)
		{
			this.ub_ChimeVolumeChange = true;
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
			this.ckb_Vibration = new System.Windows.Forms.CheckBox();
			this.cbb_ChimeVolume = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.ckb_ChimeUse = new System.Windows.Forms.CheckBox();
			this.cbb_ChimeEnd = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbb_ChimeStart = new System.Windows.Forms.ComboBox();
			this.timer1 = new System.Windows.Forms.Timer();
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
			// ckb_Vibration
			// 
			this.ckb_Vibration.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
			this.ckb_Vibration.Location = new System.Drawing.Point(30, 152);
			this.ckb_Vibration.Name = "ckb_Vibration";
			this.ckb_Vibration.Size = new System.Drawing.Size(109, 16);
			this.ckb_Vibration.TabIndex = 50;
			this.ckb_Vibration.Text = "Vibration Test";
			this.ckb_Vibration.Visible = false;
			// 
			// cbb_ChimeVolume
			// 
			this.cbb_ChimeVolume.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
			this.cbb_ChimeVolume.Items.Add("OFF");
			this.cbb_ChimeVolume.Items.Add("LOW");
			this.cbb_ChimeVolume.Items.Add("NORMAL");
			this.cbb_ChimeVolume.Items.Add("MEDIUM");
			this.cbb_ChimeVolume.Items.Add("HIGH");
			this.cbb_ChimeVolume.Items.Add("VERY_HIGH");
			this.cbb_ChimeVolume.Location = new System.Drawing.Point(93, 109);
			this.cbb_ChimeVolume.Name = "cbb_ChimeVolume";
			this.cbb_ChimeVolume.Size = new System.Drawing.Size(115, 26);
			this.cbb_ChimeVolume.TabIndex = 49;
			this.cbb_ChimeVolume.SelectedIndexChanged += new System.EventHandler(this.cbb_ChimeVolume_SelectedIndexChanged_1);
			this.cbb_ChimeVolume.GotFocus += new System.EventHandler(this.cbb_ChimeVolume_GotFocus_1);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(30, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(57, 16);
			this.label4.Text = "Volume";
			// 
			// ckb_ChimeUse
			// 
			this.ckb_ChimeUse.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
			this.ckb_ChimeUse.Location = new System.Drawing.Point(7, 14);
			this.ckb_ChimeUse.Name = "ckb_ChimeUse";
			this.ckb_ChimeUse.Size = new System.Drawing.Size(147, 17);
			this.ckb_ChimeUse.TabIndex = 30;
			this.ckb_ChimeUse.Text = "정각 알람 사용";
			// 
			// cbb_ChimeEnd
			// 
			this.cbb_ChimeEnd.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
			this.cbb_ChimeEnd.Location = new System.Drawing.Point(141, 73);
			this.cbb_ChimeEnd.Name = "cbb_ChimeEnd";
			this.cbb_ChimeEnd.Size = new System.Drawing.Size(67, 26);
			this.cbb_ChimeEnd.TabIndex = 47;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(30, 77);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(69, 16);
			this.label3.Text = "종료";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(28, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 16);
			this.label1.Text = "시작";
			// 
			// cbb_ChimeStart
			// 
			this.cbb_ChimeStart.Font = new System.Drawing.Font("Nina", 8F, System.Drawing.FontStyle.Regular);
			this.cbb_ChimeStart.Location = new System.Drawing.Point(141, 41);
			this.cbb_ChimeStart.Name = "cbb_ChimeStart";
			this.cbb_ChimeStart.Size = new System.Drawing.Size(67, 26);
			this.cbb_ChimeStart.TabIndex = 46;
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			// 
			// frmChimeSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(131F, 131F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(320, 186);
			this.Controls.Add(this.ckb_Vibration);
			this.Controls.Add(this.cbb_ChimeVolume);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.ckb_ChimeUse);
			this.Controls.Add(this.cbb_ChimeEnd);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbb_ChimeStart);
			this.Menu = this.mainMenu1;
			this.Name = "frmChimeSetup";
			this.Text = "Chime Setup";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
