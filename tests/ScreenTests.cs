/*
 * Opens the main window and each screen it reaches by clicking menu items in code. It checks which
 * form opens, what owns it, and that Done or Exit disposes it. The 3G screen tests write values
 * under a registry key of the current user and delete that key in finally blocks, so a failed
 * assertion still cleans up.
 */
using System;
using System.Windows.Forms;
using DeviceApplication1;
using MessageAssist_ForBackjack;
using Microsoft.Win32;
using Xunit;

namespace DeviceApplication1.Tests
{
	/// <summary>
	/// The main window and the screens it opens, as Program.Main joins them.
	/// </summary>
	public class ScreenTests
	{
		const string GprsKey = "HKEY_CURRENT_USER\\Comm\\RasBook\\KTF IE GPRS";

		/// <summary>
		/// Clicks a menu item that opens a modal screen, closes the screen from a timer and
		/// returns it.
		/// </summary>
		static Form OpenedBy(MenuItem item)
		{
			Form opened = null;
			// ShowDialog blocks PerformClick until the dialog closes. A WinForms Timer, whose
			// ticks run on the modal message loop, finds the modal form and closes it.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form frm in Application.OpenForms)
					if (frm.Modal)
						opened = frm;
				if (opened != null)
				{
					// Stopping before Close keeps later ticks from running while or after the form
					// closes. If no modal form opens, PerformClick returns at once and null comes
					// back.
					timer.Stop();
					opened.Close();
				}
			};
			timer.Start();
			item.PerformClick();
			timer.Dispose();
			return opened;
		}

		[Fact]
		public void MainMenuOpensEachScreenOwnedAndExitCloses()
		{
			frmMain main = new frmMain();
			main.Show();
			Menu.MenuItemCollection items = main.Menu.MenuItems;

			Form opened = OpenedBy(items[1]);
			Assert.IsType<frmChimeSetup>(opened);
			Assert.Same(main, opened.Owner);
			opened = OpenedBy(items[2]);
			Assert.IsType<frm3GChanger>(opened);
			Assert.Same(main, opened.Owner);
			opened = OpenedBy(items[3]);
			Assert.IsType<frmAbout>(opened);
			Assert.Same(main, opened.Owner);

			// Closing a shown modeless form disposes it, which IsDisposed confirms.
			items[0].PerformClick();
			Assert.True(main.IsDisposed);
		}

		[Fact]
		public void AboutShowsItsTextAndDoneCloses()
		{
			frmAbout about = new frmAbout();
			about.Show();
			Assert.StartsWith("Version 2.31", about.Controls["textBox1"].Text);
			about.Menu.MenuItems[0].PerformClick();
			Assert.True(about.IsDisposed);
		}

		[Fact]
		public void Switch3GLoadsCheckedAndMovesTheValuePairBothWays()
		{
			byte[] devCfg = { 1, 2, 3 };
			byte[] entry = { 4, 5 };
			Registry.SetValue(GprsKey, "DevCfg", devCfg);
			Registry.SetValue(GprsKey, "Entry", entry);
			try
			{
				frm3GChanger frm = new frm3GChanger();
				frm.Show();
				Assert.True(((CheckBox) frm.Controls["ckb_3GEnable"]).Checked);
				Assert.Equal("Status : 3G Internet 사용 가능", frm.Controls["lbl_Status"].Text);

				// Disabling renames DevCfg and Entry to NoDevCfg and NoEntry and keeps their
				// bytes. Enabling renames them back.
				frm.up_Disable3G();
				Assert.False(frm.uf_Exist_3G());
				Assert.Equal(devCfg, Registry.GetValue(GprsKey, "NoDevCfg", null));
				Assert.Equal(entry, Registry.GetValue(GprsKey, "NoEntry", null));
				Assert.Null(Registry.GetValue(GprsKey, "Entry", null));

				frm.up_Enable3G();
				Assert.True(frm.uf_Exist_3G());
				Assert.Equal(devCfg, Registry.GetValue(GprsKey, "DevCfg", null));
				Assert.Equal(entry, Registry.GetValue(GprsKey, "Entry", null));
				Assert.Null(Registry.GetValue(GprsKey, "NoEntry", null));

				// The checkbox matches the state, so Done closes without a message.
				frm.Menu.MenuItems[0].PerformClick();
				Assert.True(frm.IsDisposed);
			}
			finally
			{
				Registry.CurrentUser.DeleteSubKeyTree("Comm\\RasBook\\KTF IE GPRS", false);
			}
		}

		[Fact]
		public void Switch3GLoadsUncheckedWithoutDevCfgAndEnablingWithNothingSavedChangesNothing()
		{
			byte[] entry = { 4, 5 };
			Registry.SetValue(GprsKey, "Entry", entry);
			try
			{
				frm3GChanger frm = new frm3GChanger();
				frm.Show();
				CheckBox ckb = (CheckBox) frm.Controls["ckb_3GEnable"];
				// Entry alone does not count as enabled: without DevCfg the box loads unchecked.
				Assert.False(ckb.Checked);
				Assert.Equal("Status : 3G Internet 사용 불가", frm.Controls["lbl_Status"].Text);

				ckb.Checked = true;
				// With nothing saved under the No names, checking the box and pressing Done leaves
				// Entry as it was and 3G still absent.
				frm.Menu.MenuItems[0].PerformClick();
				Assert.True(frm.IsDisposed);
				Assert.False(frm.uf_Exist_3G());
				Assert.Equal(entry, Registry.GetValue(GprsKey, "Entry", null));
			}
			finally
			{
				Registry.CurrentUser.DeleteSubKeyTree("Comm\\RasBook\\KTF IE GPRS", false);
			}
		}
	}
}
