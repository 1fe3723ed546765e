/*
 * Drives MainForm through its private controls and handlers against WMI data files. Each test
 * starts a form with App.Start, which writes the data and resets the static chosen drive. Tick
 * calls timer1_Tick directly, so a reading happens only when a test asks for one. A changed data
 * file counts from the next reading, because every query reads the file afresh. Tests run one at a
 * time, since they share the data file and MainForm's static fields.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using DiskAlarm;
using Xunit;

public class MainFormTests
{
	/// <summary>
	/// Calls the reading handler with a null sender and empty args, as timer1 would, without
	/// waiting for its interval.
	/// </summary>
	private static void Tick(MainForm form)
	{
		App.Raise(form, "timer1_Tick");
	}

	[Fact]
	public void StartShowsFirstDiskAndItsTemperature()
	{
		using (MainForm form = App.Start(App.Sample("one-disk.txt")))
		{
			// With one drive, the temperature alone goes into the label, title and tray tooltip,
			// and the model box holds model and size on two lines.
			Assert.Equal("41°C", App.Text(form, "label_temperature"));
			Assert.Equal("41°C - DiskAlarm", form.Text);
			Assert.Equal("41°C - DiskAlarm", App.Get<NotifyIcon>(form, "notifyIcon1").Text);
			Assert.Equal("ST3500418AS ATA Device\r\n500 GB", App.Text(form, "textBox_HDmodel"));
		}
		using (MainForm form = App.Start(App.Sample("two-disks.txt")))
		{
			// With two drives the title names the shown drive, HD0 by default.
			Assert.Equal("HD0 = 38°C - DiskAlarm", form.Text);
			Assert.Equal(new object[] { "HD0", "HD1" }, App.Get<ComboBox>(form, "comboBox_HDlist").Items.Cast<object>());
		}
	}

	[Fact]
	public void StartErrorsShowABoxAndStopMonitoring()
	{
		string one = App.Sample("one-disk.txt");
		// Three failing starts: no SMART class at all, the attribute id 194 changed to 190, and no
		// data file at all (null).
		string[] data = { one.Replace("[MSStorageDriver_ATAPISmartData]", "[Win32_Volume]"), one.Replace("194 34 0 41", "190 34 0 41"), null };
		string[] expected = { " No SMART values detected", "SMART values error", "An error occurred while querying for WMI data: " };
		for (int i = 0; i < data.Length; i++)
		{
			MainForm form = null;
			// The error box is modal and would block the constructor or Show until closed;
			// CloseModal closes it and returns it so its text can be read.
			Form box = App.CloseModal(delegate
			{
				// The null case cannot use App.Start, which writes a file, so it points the
				// variable at a file the tests never write and the query throws.
				if (data[i] == null)
				{
					Environment.SetEnvironmentVariable("DISKALARM_WMI_DATA", "missing.txt");
					form = new MainForm();
					form.Show();
				}
				else
				{
					form = App.Start(data[i]);
				}
			});
			// the WMI error ends with the failure's own message
			string message = App.Message(box);
			Assert.Equal(expected[i], i < 2 ? message : message.Substring(0, expected[i].Length));
			// After any start error the timer is stopped and the drive list disabled, so no
			// further readings run.
			Assert.False(App.Get<System.Windows.Forms.Timer>(form, "timer1").Enabled);
			Assert.False(App.Get<ComboBox>(form, "comboBox_HDlist").Enabled);
			// Disposed by hand, because the form is created inside the delegate.
			form.Dispose();
		}
	}

	[Fact]
	public void MonitoringFollowsTheTemperatureAndTheDriveCount()
	{
		using (MainForm form = App.Start(App.Sample("one-disk.txt")))
		{
			// The next tick reads the bytes changed from 41 to 43 and shows 43°C.
			App.Write(App.Sample("one-disk.txt").Replace("194 34 0 41 52 41", "194 34 0 43 52 43"));
			Tick(form);
			Assert.Equal("43°C", App.Text(form, "label_temperature"));

			// A second drive appearing between ticks rebuilds the list and switches the title to
			// the "HD0 = …" form.
			App.Write(App.Sample("two-disks.txt"));
			Tick(form);
			Assert.Equal(new object[] { "HD0", "HD1" }, App.Get<ComboBox>(form, "comboBox_HDlist").Items.Cast<object>());
			Assert.Equal("HD0 = 38°C - DiskAlarm", form.Text);
		}
	}

	[Fact]
	public void ChosenDriveIsShownFromTheNextReading()
	{
		using (MainForm form = App.Start(App.Sample("two-disks.txt")))
		{
			// Selecting HD1 shows nothing new until the tick, which then shows its temperature and
			// its model with 164 GB.
			App.Get<ComboBox>(form, "comboBox_HDlist").SelectedIndex = 1;
			Tick(form);
			Assert.Equal("HD1 = 44°C - DiskAlarm", form.Text);
			Assert.Equal("Hitachi HDS721616PLA380 ATA Device\r\n164 GB", App.Text(form, "textBox_HDmodel"));

			// a drive without a temperature shows none, and the others are still read
			App.Write(App.Sample("two-disks.txt").Replace("194 34 0 44", "190 34 0 44"));
			// Unlike at start, a drive whose 194 id is gone raises no box during monitoring
			// (CloseModal returns null) and leaves the label empty.
			Assert.Null(App.CloseModal(delegate { Tick(form); }));
			Assert.Equal("", App.Text(form, "label_temperature"));
			App.Get<ComboBox>(form, "comboBox_HDlist").SelectedIndex = 0;
			Tick(form);
			Assert.Equal("HD0 = 38°C - DiskAlarm", form.Text);
		}
	}

	[Fact]
	public void AlarmThresholdIsStoredInBothUnitsOrRefused()
	{
		using (MainForm form = App.Start(App.Sample("one-disk.txt")))
		{
			TextBox alarm = App.Get<TextBox>(form, "textBox_Alarm");
			ErrorProvider error = App.Get<ErrorProvider>(form, "errorProvider1");
			alarm.Text = "45";
			App.Get<Button>(form, "button_apply_alarm").PerformClick();
			Assert.Equal(45u, MainForm.alarm_C);
			App.Get<RadioButton>(form, "radioButton_F").Checked = true;
			Assert.Equal("113", alarm.Text);

			// Both an empty box and 20 entered in Fahrenheit are refused with the same error text.
			foreach (string input in new string[] { "", "20" })
			{
				alarm.Text = input;
				App.Get<Button>(form, "button_apply_alarm").PerformClick();
				Assert.Equal("Invalid input", error.GetError(alarm));
			}
			// Back in Celsius the stored 45 returns, not the refused input, and the error is
			// cleared.
			App.Get<RadioButton>(form, "radioButton_C").Checked = true;
			Assert.Equal("45", alarm.Text);
			Assert.Equal("", error.GetError(alarm));
		}
	}

	[Fact]
	public void AlarmFlashesEverySecondUntilTheTemperatureDrops()
	{
		using (MainForm form = App.Start(App.Sample("one-disk.txt")))
		{
			System.Windows.Forms.Timer timer1 = App.Get<System.Windows.Forms.Timer>(form, "timer1");
			Label label = App.Get<Label>(form, "label_temperature");
			// A threshold equal to the reading, 41, already alarms. The first tick blanks the
			// title, turns the label red and drops the interval to 1000 ms; the second shows the
			// title again, so it alternates each second.
			App.Get<TextBox>(form, "textBox_Alarm").Text = "41";
			App.Get<Button>(form, "button_apply_alarm").PerformClick();
			Tick(form);
			Assert.Equal("", form.Text);
			Assert.Equal(Color.Red, label.ForeColor);
			Assert.Equal("41°C --> ALARM", App.Get<NotifyIcon>(form, "notifyIcon1").Text);
			Assert.Equal(1000, timer1.Interval);
			Tick(form);
			Assert.Equal("41°C --> ALARM", form.Text);

			// A threshold of 42, above the 41 reading, ends the alarm: black label, normal title
			// and the 5000 ms interval again.
			App.Get<TextBox>(form, "textBox_Alarm").Text = "42";
			App.Get<Button>(form, "button_apply_alarm").PerformClick();
			Tick(form);
			Assert.Equal("41°C - DiskAlarm", form.Text);
			Assert.Equal(Color.Black, label.ForeColor);
			Assert.Equal(5000, timer1.Interval);
		}
	}

	[Fact]
	public void SoundsPlayOnTheShownHalfOfTheFlash()
	{
		using (MainForm form = App.Start(App.Sample("one-disk.txt")))
		{
			// At start the player already holds alarm.wav, loaded.
			Assert.Equal("alarm.wav", MainForm.player.SoundLocation);
			Assert.True(MainForm.player.IsLoadCompleted);

			// a player not loaded yet loads its sound when it is played
			MainForm.player = new SoundPlayer(new MemoryStream(File.ReadAllBytes("alarm.wav")));
			App.Get<CheckBox>(form, "checkBox_sounds").Checked = true;
			// Threshold 40 is below the 41 reading; the second tick reaches the shown half of the
			// flash, where the sound plays.
			App.Get<TextBox>(form, "textBox_Alarm").Text = "40";
			App.Get<Button>(form, "button_apply_alarm").PerformClick();
			Tick(form);
			Tick(form);
			// The load may finish after the tick returns, so this polls for up to 5 s (50 × 100
			// ms).
			for (int wait = 0; wait < 50 && !MainForm.player.IsLoadCompleted; wait++)
			{
				Thread.Sleep(100);
			}
			Assert.True(MainForm.player.IsLoadCompleted);
		}
	}

	[Fact]
	public void UnitsSwitchTemperatureAndAlarm()
	{
		using (MainForm form = App.Start(App.Sample("one-disk.txt")))
		{
			// 41°C becomes 105°F (105.8 cut down), and the default 50°C alarm becomes 122°F.
			App.Get<RadioButton>(form, "radioButton_F").Checked = true;
			Assert.Equal("105°F", App.Text(form, "label_temperature"));
			Assert.Equal("105°F - DiskAlarm", form.Text);
			Assert.Equal("122", App.Text(form, "textBox_Alarm"));
			Assert.Equal("°F", App.Text(form, "label_alarm_degre"));

			App.Get<RadioButton>(form, "radioButton_C").Checked = true;
			Assert.Equal("41°C", App.Text(form, "label_temperature"));
			Assert.Equal("50", App.Text(form, "textBox_Alarm"));
		}
	}

	[Fact]
	public void TopKeepsTheWindowAboveOthers()
	{
		using (MainForm form = App.Start(App.Sample("one-disk.txt")))
		{
			// checkBox_Top sets TopMost both ways.
			CheckBox top = App.Get<CheckBox>(form, "checkBox_Top");
			top.Checked = true;
			Assert.True(form.TopMost);
			top.Checked = false;
			Assert.False(form.TopMost);
		}
	}

	[Fact]
	public void SystemTrayHidesOnCloseWarnsAndExits()
	{
		// Not in a using block: with the tray on, Close only hides the form, and Exit disposes it.
		MainForm form = App.Start(App.Sample("two-disks.txt"));
		NotifyIcon icon = App.Get<NotifyIcon>(form, "notifyIcon1");
		App.Get<CheckBox>(form, "checkBox_systray").Checked = true;
		Assert.True(icon.Visible);

		// Close takes the form out of the taskbar instead of disposing it; Open from the tray menu
		// brings it back.
		form.Close();
		Assert.False(form.IsDisposed);
		Assert.False(form.ShowInTaskbar);
		App.Get<ToolStripMenuItem>(form, "openToolStripMenuItem").PerformClick();
		Assert.True(form.ShowInTaskbar);

		App.Get<ComboBox>(form, "comboBox_HDlist").SelectedIndex = 1;
		// An alarm at 44 against HD1's 44°C makes the tick start t_alarm; joining it ensures the
		// balloon text is set before the check.
		App.Get<TextBox>(form, "textBox_Alarm").Text = "44";
		App.Get<Button>(form, "button_apply_alarm").PerformClick();
		Tick(form);
		App.Get<Thread>(form, "t_alarm").Join();
		Assert.Equal("HD1 = 44°C", icon.BalloonTipText);
		icon.BalloonTipText = "";
		// Timer2Tick writes the balloon text again after it was cleared.
		App.Raise(form, "Timer2Tick");
		Assert.Equal("HD1 = 44°C", icon.BalloonTipText);

		App.Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
		Assert.True(form.IsDisposed);

		// the end of the session is not held up by the tray
		form = App.Start(App.Sample("one-disk.txt"));
		App.Get<CheckBox>(form, "checkBox_systray").Checked = true;
		// A shutdown close must not be cancelled, even with the tray on.
		FormClosingEventArgs shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
		App.Raise(form, "MainFormFormClosing", shutdown);
		Assert.False(shutdown.Cancel);
		form.Dispose();
	}

	[Fact]
	public void AboutShowsTheVersion()
	{
		using (MainForm form = App.Start(App.Sample("one-disk.txt")))
		{
			// About is modal, so CloseModal runs the click and closes the box; its label must
			// equal the version, "DiskAlarm 1.0." plus four digits.
			Form about = App.CloseModal(App.Get<Button>(form, "button_About").PerformClick);
			Assert.Matches(@"^DiskAlarm 1\.0\.\d{4}$", MainForm.version);
			Assert.Equal(MainForm.version, App.Text(about, "label_version"));
		}
	}

	[Fact]
	public void ClosingWithoutSystemTrayQuits()
	{
		MainForm form = App.Start(App.Sample("one-disk.txt"));
		// Without the tray, Close disposes the form.
		form.Close();
		Assert.True(form.IsDisposed);
	}
}
