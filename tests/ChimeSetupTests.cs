/*
 * Drives frmChimeSetup through its controls and menu against a registry key under the current
 * user. It checks how stored chime values are shown, that Cancel (menu item 1) keeps them and Done
 * (menu item 0) writes them, how the static volume level follows the preview combo box, and the
 * bytes of the start-up shortcut. The constructor and Dispose delete the key, and xUnit builds a
 * new instance per test, so each test starts without the key.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MessageAssist_ForBackjack;
using Microsoft.Win32;
using Xunit;

namespace DeviceApplication1.Tests
{
	/// <summary>
	/// Chime Setup's settings, volume preview and start-up shortcut.
	/// </summary>
	public class ChimeSetupTests : IDisposable
	{
		const string SetupKey = "HKEY_CURRENT_USER\\Software\\Blackjack_Assist";

		public ChimeSetupTests()
		{
			// The false argument makes a missing key no error, so this also works on the first
			// run.
			Registry.CurrentUser.DeleteSubKeyTree("Software\\Blackjack_Assist", false);
		}

		public void Dispose()
		{
			Registry.CurrentUser.DeleteSubKeyTree("Software\\Blackjack_Assist", false);
		}

		/// <summary>
		/// SetValue stores an int as a DWORD, and AssertStored compares the values read back as
		/// boxed ints.
		/// </summary>
		static void Store(int ai_Start, int ai_End, int ai_Active, int ai_Volume)
		{
			Registry.SetValue(SetupKey, "Chime_Start", ai_Start);
			Registry.SetValue(SetupKey, "Chime_End", ai_End);
			Registry.SetValue(SetupKey, "Chime_Active", ai_Active);
			Registry.SetValue(SetupKey, "Chime_Volume", ai_Volume);
		}

		static void AssertStored(int ai_Start, int ai_End, int ai_Active, int ai_Volume)
		{
			Assert.Equal(ai_Start, Registry.GetValue(SetupKey, "Chime_Start", null));
			Assert.Equal(ai_End, Registry.GetValue(SetupKey, "Chime_End", null));
			Assert.Equal(ai_Active, Registry.GetValue(SetupKey, "Chime_Active", null));
			Assert.Equal(ai_Volume, Registry.GetValue(SetupKey, "Chime_Volume", null));
		}

		static void AssertShown(frmChimeSetup frm, string as_Start, string as_End, bool ab_Use, string as_Volume)
		{
			Assert.Equal(as_Start, frm.Controls["cbb_ChimeStart"].Text);
			Assert.Equal(as_End, frm.Controls["cbb_ChimeEnd"].Text);
			Assert.Equal(ab_Use, ((CheckBox) frm.Controls["ckb_ChimeUse"]).Checked);
			Assert.Equal(as_Volume, frm.Controls["cbb_ChimeVolume"].Text);
		}

		static void Change(frmChimeSetup frm)
		{
			frm.Controls["cbb_ChimeStart"].Text = "6";
			frm.Controls["cbb_ChimeEnd"].Text = "23";
			((CheckBox) frm.Controls["ckb_ChimeUse"]).Checked = true;
			frm.Controls["cbb_ChimeVolume"].Text = "HIGH";
		}

		[Fact]
		public void ShowsStoredSettingsCancelKeepsThemAndDoneSavesTheChanges()
		{
			// Active 0 and volume 1 appear as an unchecked box and LOW. After Done, HIGH is stored
			// as 4 and the checked box as 1.
			Store(9, 22, 0, 1);

			frmChimeSetup frm = new frmChimeSetup();
			AssertShown(frm, "9", "22", false, "LOW");
			Change(frm);
			frm.Menu.MenuItems[1].PerformClick();
			AssertStored(9, 22, 0, 1);

			frm = new frmChimeSetup();
			Change(frm);
			frm.Menu.MenuItems[0].PerformClick();
			AssertStored(6, 23, 1, 4);
		}

		[Fact]
		public void ShowsDefaultsWithoutTheKey()
		{
			AssertShown(new frmChimeSetup(), "7", "1", true, "MEDIUM");
		}

		[Fact]
		public void NonNumericHourMakesDoneThrowAndWritesNothing()
		{
			Store(9, 22, 0, 1);
			frmChimeSetup frm = new frmChimeSetup();
			// Parsing fails before any value is written, so all four stored values stay as Store
			// left them.
			frm.Controls["cbb_ChimeEnd"].Text = "late";
			Assert.Throws<FormatException>(() => frm.Menu.MenuItems[0].PerformClick());
			AssertStored(9, 22, 0, 1);
		}

		[Fact]
		public void VolumePreviewSetsTheLevelOnlyAfterFocusAndCancelOrDoneRestoresIt()
		{
			for (int i = 0; i <= 1; i++)
			{
				// Volume is static and outlives each form, so it is reset on every pass.
				frmChimeSetup.Volume = frmChimeSetup.Volumes.NORMAL;
				frmChimeSetup frm = new frmChimeSetup();
				// Showing the form lets Focus take effect. A change made before the box has focus
				// leaves Volume untouched.
				frm.Show();
				ComboBox cbb = (ComboBox) frm.Controls["cbb_ChimeVolume"];

				cbb.SelectedIndex = 5;
				Assert.Equal(frmChimeSetup.Volumes.NORMAL, frmChimeSetup.Volume);

				cbb.Focus();
				cbb.SelectedIndex = 1;
				Assert.Equal(frmChimeSetup.Volumes.LOW, frmChimeSetup.Volume);

				// Cancel first, then Done.
				frm.Menu.MenuItems[1 - i].PerformClick();
				Assert.Equal(frmChimeSetup.Volumes.NORMAL, frmChimeSetup.Volume);
			}
		}

		[Fact]
		public void MakeShortcutWritesItsTextWithoutByteOrderMark()
		{
			string us_Shortcut = "/Windows/StartUp/BlackjackAssist_Console.lnk";
			// Records whether the folder existed, so cleanup deletes it only when this test
			// created it.
			bool lb_Made = !Directory.Exists("/Windows");
			Directory.CreateDirectory("/Windows/StartUp");
			try
			{
				new frmChimeSetup().MakeShortcut();
				// GetBytes emits no preamble, so a leading byte-order mark in the file would fail
				// the comparison.
				Assert.Equal(Encoding.UTF8.GetBytes("61#\"\\Program Files\\Blackjack_Assist\\Blackjack_Assist_Console.exe\""),
					File.ReadAllBytes(us_Shortcut));
			}
			finally
			{
				File.Delete(us_Shortcut);
				if (lb_Made)
					Directory.Delete("/Windows", true);
			}
		}
	}
}
