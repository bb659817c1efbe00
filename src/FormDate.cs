using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Str = IDS.Str;
using Paths = IDS.IO.Paths;
using TKeys = IDS.TKeys;
using SDC.Properties;

namespace SDC
{
	public partial class FormDate : Form
	{
		public FormDate(string file)
		{
			IDS.Interface.Forms.Set(this, new MethodInvoker(InitializeComponent), Str.Empty);

			// Set up the font for the date display panel.
			Font f = new(Font.FontFamily.Name, Font.SizeInPoints + 10);
			tableDate.Font = f.FontFamily.IsStyleAvailable(FontStyle.Bold) ? new Font(f, FontStyle.Bold) : f;

			// Set up the font for the captions above the digits.
			labDate.Font = labTime.Font = labYear.Font = labSec.Font = new Font(Font.FontFamily.Name, Font.SizeInPoints + 2);

			// Set up the font for the date separators.
			labDash.Font = labDots.Font = labY.Font = f;

			// Enable the hotkey button only where the program can set it up.
			btnHotkey.Enabled = IDS.Sett.IsStoreAppOrCanStartup;

			// Enable the disable hotkey button if the hotkey is set.
			btnDisable.Enabled = Program.HKey.Registered;

			// Show the current hotkey if one was loaded.
			if (Program.HKey.GotKeys)
			{
				btnHotkey.Text = Program.HKey.Status(false);
				btnHotkey.ForeColor = Program.HKey.Registered ? Color.Black : Color.Red;
			}

			// If the program got an input file, deactivate defaults and hide the 'Set time and lock it' button.
			if (Str.NotEmpty(SFile = file))
			{
				BackColor = Color.LightSeaGreen;
				btnSet.Visible = false;
			}
			else
			{
				// Otherwise load the default date and show the set button.
				UpDefault();
			}

			// Reverse the date-fields text if needed.
			if (Program.SwapDate) { labDate.Text = "Month - Day"; }

			// Last location saved.
			if (Program.FormDateBounds.X == 0)
			{
				StartPosition = FormStartPosition.CenterScreen;
			}
			else
			{
				Bounds = Program.FormDateBounds;
			}

			IDS.Interface.UI.SetMoveForm(this, new Control[] { tableMain, labStatus });
		}

		#region Values.
		///<summary>Path of the input file, if any.</summary>
		private string SFile = Str.Empty;
		///<summary>Digits shown in the 12 date/time labels, in index order.</summary>
		private readonly int[] Numbers = new int[12];
		private int Year, Month, Day, Hour, Minute, Second, Index;
		private DateTime ToSet;
		/// <summary> True if user opened the hotkey configuration. </summary>
		private bool SetHotkey;
		#endregion

		#region Start and close.
		/// <summary> Hooks events, shows a pending hotkey error or starts the worker, then loads the date from the input file. </summary>
		private void FormDate_Shown(object sender, EventArgs e)
		{
			// Add the power mode event after the form is shown.
			SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
			MouseWheel += FormDate_MouseWheel;

			// Remove focus from the buttons.
			tableMain.Focus();
			// Lets the focus change and first paint finish before the blocking message or worker
			// start.
			Application.DoEvents();

			// Show error if the program actually came from a hotkey error.
			if (!Program.HKey.Registered && Str.NotEmpty(Program.HkErr))
			{
				IDS.Interface.UI.Say(Program.HkErr, false, true, false);
				Program.HkErr = Str.Empty;
				return;
			}

			// If no file date is requested.
			if (!Program.GetDateModified)
			{
				// The worker is started only when no hotkey error is pending and no worker already
				// holds the lock.
				using (IDS.Threads.AppLock lk = new("Start.Worker", false))
				{
					// Start the worker app if it's not yet running and no hotkey error is pending.
					if (lk.Open && Str.IsEmpty(Program.HkErr)) IDS.Run.File(Program.WorkerExe, "run", false);
				}
			}

			// Set the date/time from the input path, if any.
			SetFromFile(SFile);
		}
		/// <summary> Tells the running worker to restore or quit, then saves the window bounds and the settings. </summary>
		private void FormDate_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Hold the close while cleaning up.
			e.Cancel = true;

			// Remove the power event.
			SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;

			using (IDS.Threads.AppLock lk = new("Start.Worker", false))
			{
				// If the worker is already running.
				if (!lk.Open)
				{
					// Restore the form, drop the pending callback and notify the worker.
					if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
					// The pending callback is dropped so a later reply from the worker doesn't act
					// on a closing form.
					Program.AfterSet = null;
					IDS.IO.Try.WriteIpc(Program.HKey.Registered ? "Restore" : "Quit", false);
				}
			}

			// Save the location of the form for the next run before closing it.
			Program.FormDateBounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;

			// Save the settings file.
			Program.WriteSettings();

			// Normal close.
			e.Cancel = false;
		}
		#endregion

		#region Date and time up-down.
		/// <summary> Sets numbers and text labels after setting or changing a single index. </summary>
		private void Up(int year, int month, int day, int hour, int min, int sec)
		{
			// `t` -> Integer value
			// `lab0` -> tens uplabel
			// `lab1` -> single uplabel
			// `n` -> array index
			void Up(int t, Label lab0, Label lab1, int n)
			{
				// Years are shown as two digits: 2023 becomes 23, split into 2 and 3. Values under
				// 10 get a leading 0, so 7 shows as 0 and 7.
				if (t > 1999) { t -= 2000; }
				Numbers[n] = t > 9 ? t / 10 : 0;
				Numbers[n + 1] = t > 9 ? t % 10 : t;
				lab0.Text = Numbers[n].ToString();
				lab1.Text = Numbers[n + 1].ToString();
			}

			// Years below 2000 are raised to 2000 because the display and UpDate only hold the
			// last two digits and rebuild the year as 2000 plus them.
			Year = year < 2000 ? 2000 : year;
			Month = month;
			Day = day;
			Hour = hour;
			Minute = min;
			Second = sec;
			// With SwapDate the month goes into the day labels and the day into the month labels,
			// so indexes 0-1 always mean the first date field on screen. UpDate mirrors this
			// mapping.
			if (Program.SwapDate) { Up(Month, labDay0, labDay1, 0); Up(Day, labMonth0, labMonth1, 2); }
			else { Up(Day, labDay0, labDay1, 0); Up(Month, labMonth0, labMonth1, 2); }
			Up(Hour, labHour0, labHour1, 4);
			Up(Minute, labMin0, labMin1, 6);
			Up(Year, labYear0, labYear1, 8);
			Up(Second, labSec0, labSec1, 10);
		}
		/// <summary> Updates a single time/date number and optionally moves the index over until the last index. </summary>
		private void UpDate(int n, bool moveIndex = false)
		{
			switch (Index)
			{
				// Indexes come in tens/units pairs. An even index replaces the tens and keeps the
				// units; an odd one keeps the tens and replaces the units. For example, Day 15
				// with 2 typed at index 0 becomes 25. No range check happens here; an invalid day
				// or month only fails when the DateTime is built in Set.
				case 0: if (Program.SwapDate) { Month = n * 10 + Month % 10; } else { Day = n * 10 + Day % 10; } break;
				case 1: if (Program.SwapDate) { Month = Month / 10 * 10 + n; } else { Day = Day / 10 * 10 + n; } break;
				case 2: if (Program.SwapDate) { Day = n * 10 + Day % 10; } else { Month = n * 10 + Month % 10; } break;
				case 3: if (Program.SwapDate) { Day = Day / 10 * 10 + n; } else { Month = Month / 10 * 10 + n; } break;
				case 4: Hour = n * 10 + Hour % 10; break;
				case 5: Hour = Hour / 10 * 10 + n; break;
				case 6: Minute = n * 10 + Minute % 10; break;
				case 7: Minute = Minute / 10 * 10 + n; break;
				// The year is always rebuilt as 2000 plus two digits, so typing 3 at index 8 with
				// Year 2017 gives 2037.
				case 8: Year = 2000 + n * 10 + (Year % 10); break;
				case 9: Year = Year / 10 * 10 + n; break;
				case 10: Second = n * 10 + Second % 10; break;
				case 11: Second = Second / 10 * 10 + n; break;
			}

			Up(Year, Month, Day, Hour, Minute, Second);

			// Optionally move to the next index after updating the date/time.
			if (moveIndex)
			{
				if (Index == 11) { SetIndex(0); }
				else { SetIndex(Index + 1); }
			}
		}
		#endregion

		#region Set date.
		/// <summary> Clears the input file, restores the default look, minimizes the form and selects the first index. </summary>
		private void AfterSet()
		{
			SFile = Str.Empty;
			BackColor = Color.CornflowerBlue;
			// Show the set button again.
			btnSet.Visible = true;
			Application.DoEvents();
			WindowState = FormWindowState.Minimized;
			SetIndex(0);
		}
		/// <summary> Starts the worker with the date or asks the running worker to set it. </summary>
		private void Set(bool lockTime)
		{
			try
			{
				// The millisecond field carries the lock flag: 1 means set and lock, 0 means set
				// once. ToSetToString passes it on, and SetFromFile reads it back from
				// new_d.Millisecond.
				ToSet = new(Year, Month, Day, Hour, Minute, Second, lockTime ? 1 : 0, DateTimeKind.Local);
				using (IDS.Threads.AppLock lk = new("Start.Worker", false))
				{
					// An open lock means no worker holds it, so a new worker is started with the
					// date as its argument. Otherwise the running worker gets the date over IPC,
					// and AfterSet waits as a callback until the worker has set it.
					if (lk.Open)
					{
						// Start the worker with the date and reset the form if it started.
						if (IDS.Run.File(Program.WorkerExe, ToSetToString(), false)) AfterSet();
					}
					else
					{
						// Reset the form once the running worker has set the date.
						Program.AfterSet = AfterSet;
						IDS.IO.Try.WriteIpc("Set", ToSetToString(), false);
					}
				}
			}
			catch { IDS.Interface.UI.Say("Specified date and time doesn't exist", false, true, false); }
		}
		#endregion

		#region Up/Down.
		/// <summary> Loads the current date with the default hour and restores the default look. </summary>
		private void UpDefault()
		{
			SFile = Str.Empty;
			// Only year, month, day and minute come from now. The hour is replaced by DefaultHour
			// and the seconds by 0.
			ToSet = DateTime.Now;
			// If the default hour is 23 and it's past minute 50, go back 10 minutes.
			if (Program.DefaultHour == 23 && ToSet.Minute > 50) ToSet -= TimeSpan.FromMinutes(10);
			Up(ToSet.Year, ToSet.Month, ToSet.Day, Program.DefaultHour, ToSet.Minute, 0);
			SetIndex(0);
			BackColor = Color.CornflowerBlue;
			btnSet.Visible = true;
		}
		/// <summary> Sets color to show the next index. </summary>
		private void SetIndex(int index)
		{
			// Remove color from all labels.
			labMonth0.ForeColor = labMonth1.ForeColor = labDay0.ForeColor = labDay1.ForeColor =
			labHour0.ForeColor = labHour1.ForeColor = labMin0.ForeColor = labMin1.ForeColor =
			labYear0.ForeColor = labYear1.ForeColor = labSec0.ForeColor = labSec1.ForeColor = Color.Black;
			// Show color in the selected index.
			Color blue = Color.DodgerBlue;
			switch (Index = index)
			{
				case 0: labDay0.ForeColor = blue; break;
				case 1: labDay1.ForeColor = blue; break;
				case 2: labMonth0.ForeColor = blue; break;
				case 3: labMonth1.ForeColor = blue; break;
				case 4: labHour0.ForeColor = blue; break;
				case 5: labHour1.ForeColor = blue; break;
				case 6: labMin0.ForeColor = blue; break;
				case 7: labMin1.ForeColor = blue; break;
				case 8: labYear0.ForeColor = blue; break;
				case 9: labYear1.ForeColor = blue; break;
				case 10: labSec0.ForeColor = blue; break;
				case 11: labSec1.ForeColor = blue; break;
			}
		}
		#endregion

		#region Hotkey methods.
		/// <summary> Stops showing the one-key-combo text in the set-hotkey button. </summary>
		private void StopSet()
		{
			if (SetHotkey)
			{
				SetHotkey = false;
				btnHotkey.Text = TKeys.SetHotkey;
				btnHotkey.ForeColor = Color.Black;
			}
		}
		#endregion

		#region 'Running from PDF' settings.
		/// <summary> Adds a date to number array from a file path to set date and time. If no file is passed, it restores the default date. </summary>
		public void SetFromFile(string file)
		{
			if (Str.NotEmpty(SFile = file))
			{
				try
				{
					if (file.EndsWith(".pdf", Str.Case) && Program.SetFromPDF)
					{
						// Name parts are split on spaces and underscores. A part counts only when
						// it has exactly 10, 16 or 19 characters split into 4-2-2, 4-2-2-2-2 or
						// 4-2-2-2-2-2 digit groups by any of the filter characters. For example,
						// "2023-05-17" or "2023.05.17.14.30.05". When several parts match, the
						// last one wins.
						string[] fName = Paths.GetNameWithoutExt(file).Split(new char[] { ' ', '_' }, Str.RemEmpty);
						char[] filter = new char[] { '.', '-', '\'', '~', '`', ',', ';' };
						// MaxValue marks that no date was found. A valid parsed date can't equal
						// it, since parsed years have four digits.
						DateTime new_d = DateTime.MaxValue;
						for (int i = 0, length = fName.Length; i < length; i++)
						{
							if (fName[i].Length == 10)
							{
								string[] s = fName[i].Split(filter);
								if (s.Length == 3 && s[0].Length == 4 && s[1].Length == 2 && s[2].Length == 2 && int.TryParse(s[0], out int year) &&
								    int.TryParse(s[1], out int month) && int.TryParse(s[2], out int day))
								{ new_d = new DateTime(year, month, day, Program.DefaultHour, Minute, Second, 0, DateTimeKind.Local); }
							}
							else if (fName[i].Length == 16)
							{
								string[] s = fName[i].Split(filter);
								if (s.Length == 5 && s[0].Length == 4 && s[1].Length == 2 && s[2].Length == 2 && s[3].Length == 2 && s[4].Length == 2 &&
								    int.TryParse(s[0], out int year) && int.TryParse(s[1], out int month) && int.TryParse(s[2], out int day) &&
								    int.TryParse(s[3], out int hour) && int.TryParse(s[4], out int min))
								{ new_d = new DateTime(year, month, day, hour, min, 0, 0, DateTimeKind.Local); }
							}
							else if (fName[i].Length == 19)
							{
								string[] s = fName[i].Split(filter);
								if (s.Length == 6 && s[0].Length == 4 && s[1].Length == 2 && s[2].Length == 2 && s[3].Length == 2 && s[4].Length == 2 &&
								    s[5].Length == 2 && int.TryParse(s[0], out int year) && int.TryParse(s[1], out int month) && int.TryParse(s[2], out int day) &&
								    int.TryParse(s[3], out int hour) && int.TryParse(s[4], out int min) && int.TryParse(s[5], out int sec))
								{ new_d = new DateTime(year, month, day, hour, min, sec, 1, DateTimeKind.Local); }
							}
						}
						// If a new date was found in the array.
						if (new_d != DateTime.MaxValue)
						{
							// Open the file if the program doesn't run with admin rights.
							if (!IDS.Sett.RunsWithAdminRights(false)) IDS.Run.File(file, null, false);
							// Update the form numbers and set the date.
							Up(new_d.Year, new_d.Month, new_d.Day, new_d.Hour, new_d.Minute, new_d.Second);
							// A valid name with an impossible value, such as month 13, throws in
							// the DateTime constructor and is shown by the catch below.
							Set(new_d.Millisecond == 1);
							return;
						}
					}
					// Load the file's last write time if the program received a date modified request.
					if (Program.GetDateModified)
					{
						// With GetDateModified, this is reached when no PDF name date was set. The
						// form then edits the file's own date, and Enter writes it back in
						// KeyPress.
						DateTime d = new FileInfo(file).LastWriteTime;
						Up(d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second);
						SetIndex(0);
						BackColor = Color.LightSeaGreen;
						btnSet.Visible = false;
					}
				}
				catch (Exception e) { IDS.Interface.UI.Say(e.Message, true, true, false); }
			}
			else { UpDefault(); }
		}
		#endregion

		#region Extern calls.
		/// <summary>
		/// Formats the date to set as 'Year.Month.Day.Hour.Minute.Second.Millisecond'.
		/// </summary>
		private string ToSetToString()
		{
			StringBuilder s = new();
			s.Append(ToSet.Year);
			s.Append(".");
			s.Append(ToSet.Month);
			s.Append(".");
			s.Append(ToSet.Day);
			s.Append(".");
			s.Append(ToSet.Hour);
			s.Append(".");
			s.Append(ToSet.Minute);
			s.Append(".");
			s.Append(ToSet.Second);
			s.Append(".");
			s.Append(ToSet.Millisecond);
			return s.ToString();
		}
		#endregion

		#region Key press.
		/// <summary> Number keys type the selected digit, Enter sets the date (or the file date), Esc closes the form. </summary>
		private void FormDate_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (SetHotkey) { return; }
			else
			if (char.IsDigit(e.KeyChar))
			{
				// A decimal digit of any script, such as Arabic-Indic, types its value 0-9.
				UpDate((int)char.GetNumericValue(e.KeyChar), true);
			}
			else if (e.KeyChar == '\r')
			{
				#region Start setting or close if sent a path through args with a valid date.
				// With an input file, Enter changes the file's modified date instead of the system
				// clock and closes only on success.
				if (Str.NotEmpty(SFile))
				{
					try
					{
						DateTime d = new(Year, Month, Day, Hour, Minute, Second, 0, DateTimeKind.Local);
						if (IDS.IO.Files.SetDate(SFile, d, false)) Close();
					}
					catch { IDS.Interface.UI.Say("Specified date and time doesn't exist", false, true, false); }
				}
				else { Set(false); }
				#endregion
			}
			else if (e.KeyChar == (char)Keys.Escape) Close();
		}
		/// <summary> Captures a hotkey, or moves and changes the selected index with the keyboard; F1 shows the about dialog. </summary>
		private void FormDate_KeyDown(object sender, KeyEventArgs e)
		{
			if (SetHotkey)
			{
				// Modifier-only keys are ignored so that capture waits for a real key. A combo
				// needs at least one of Ctrl, Shift or Alt and can't be a Windows key.
				Keys k = e.KeyCode & Keys.KeyCode;
				// Ignore one-key presses.
				if (k == Keys.ControlKey || k == Keys.ShiftKey || k == Keys.Menu) return;
				// Get modifiers.
				bool mCtrl = (e.Modifiers & Keys.Control) == Keys.Control;
				bool mShift = (e.Modifiers & Keys.Shift) == Keys.Shift;
				bool mAlt = (e.Modifiers & Keys.Alt) == Keys.Alt;
				if ((mCtrl || mShift || mAlt) && k != Keys.None && k != Keys.LWin && k != Keys.RWin)
				{
					SetHotkey = false;
					btnDisable.Enabled = Program.HKey.Register(mCtrl, mShift, mAlt, false, k);
					btnHotkey.Text = Program.HKey.Status(false);
					btnHotkey.ForeColor = Program.HKey.Registered ? Color.Black : Color.Red;
					if (Program.HKey.Registered)
					{
						// Run at startup.
						IDS.Reg.SetStartup(true, null, true, false);
						// Save the key combination so it can be registered again.
						IDS.IO.Try.WriteText((mCtrl ? "1" : "0") + (mShift ? "1" : "0") + (mAlt ? "1" : "0") + " " + Convert.ToByte(k),
							IDS.Sett.File("Hotkey.txt"), false, false);
					}
				}
			}
			else
			{
				// Move index to left.
				if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Back)
				{
					// Moving left from 0 and right from 11 wraps around the 12 digit positions.
					if (Index == 0) { SetIndex(11); }
					else { SetIndex(Index - 1); }
				}
				// Move index to right.
				else if (e.KeyCode == Keys.Right)
				{
					if (Index == 11) { SetIndex(0); }
					else { SetIndex(Index + 1); }
				}
				// Change the selected digit, wrapping at the limits.
				else if (e.KeyCode == Keys.Up) UpDate(Numbers[Index] < 9 ? Numbers[Index] + 1 : 0);
				else if (e.KeyCode == Keys.Down) UpDate(Numbers[Index] > 0 ? Numbers[Index] - 1 : 9);
				// Move first and last index.
				else if (e.KeyCode == Keys.Home) { SetIndex(0); }
				else if (e.KeyCode == Keys.End) { SetIndex(11); }
				// Show about dialog.
				else if (e.KeyCode == Keys.F1) IDS.Interface.UI.ShowAbout(true, Resources.ResourceManager);
			}
		}
		private void FormDate_MouseWheel(object sender, MouseEventArgs e)
		{
			// Ignore if the form is not focused.
			if (ContainsFocus)
			{
				// Down.
				if (e.Delta < 0) UpDate(Numbers[Index] > 0 ? Numbers[Index] - 1 : 9);
				// Up.
				else UpDate(Numbers[Index] < 9 ? Numbers[Index] + 1 : 0);
			}
		}
		#endregion

		#region Date and time labels and UI.
		/// <summary> Stops the hotkey capture. </summary>
		private void FormDate_Deactivate(object sender, EventArgs e)
		{
			StopSet();
		}
		private void FormDate_LocationChanged(object sender, EventArgs e)
		{
			// Minimizing doesn't raise Deactivate reliably, so hotkey capture is also stopped
			// here.
			if (WindowState == FormWindowState.Minimized) { StopSet(); }
		}
		private void labDay0_Click(object sender, EventArgs e) { SetIndex(0); }
		private void labDay1_Click(object sender, EventArgs e) { SetIndex(1); }
		private void labMonth0_Click(object sender, EventArgs e) { SetIndex(2); }
		private void labMonth1_Click(object sender, EventArgs e) { SetIndex(3); }
		private void labHour0_Click(object sender, EventArgs e) { SetIndex(4); }
		private void labHour1_Click(object sender, EventArgs e) { SetIndex(5); }
		private void labMin0_Click(object sender, EventArgs e) { SetIndex(6); }
		private void labMin1_Click(object sender, EventArgs e) { SetIndex(7); }
		private void labYear0_Click(object sender, EventArgs e) { SetIndex(8); }
		private void labYear1_Click(object sender, EventArgs e) { SetIndex(9); }
		private void labSec0_Click(object sender, EventArgs e) { SetIndex(10); }
		private void labSec1_Click(object sender, EventArgs e) { SetIndex(11); }
		private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
		{
			// The form closes on suspend, which runs the FormClosing cleanup and notifies the
			// worker.
			if (e.Mode == PowerModes.Suspend) { Close(); }
		}
		private void btnHotkey_Click(object sender, EventArgs e)
		{
			// Remove focus from the button.
			tableMain.Focus();
			// Cancel ongoing key-combo setting.
			if (SetHotkey)
			{
				SetHotkey = false;
				btnHotkey.Text = TKeys.SetHotkey;
			}
			// Unregister the current key and let the user press a new key combination.
			else if (Program.HKey.Unregister())
			{
				btnDisable.Enabled = false;
				// Wait for user keycombo set.
				SetHotkey = true;
				btnHotkey.Text = TKeys.PressKeys;
				btnHotkey.ForeColor = Color.Black;
			}
		}
		private void btnDisable_Click(object sender, EventArgs e)
		{
			// Remove focus from the button.
			tableMain.Focus();
			// Remove the startup entry and unregister the hotkey.
			if (IDS.Reg.SetStartup(false, null, true, false) && Program.HKey.Unregister())
			{
				IDS.IO.Files.Delete(IDS.Sett.File("Hotkey.txt"), false);
				btnDisable.Enabled = false;
				btnHotkey.Text = TKeys.SetHotkey;
			}
		}
		private void btnSet_Click(object sender, EventArgs e)
		{
			// Remove focus from the button.
			tableMain.Focus();
			Set(true);
		}
		private void btnAbout_Click(object sender, EventArgs e)
		{
			// Remove focus from the button.
			tableMain.Focus();
			IDS.Interface.UI.ShowAbout(false, Resources.ResourceManager);
		}
		#endregion
	}
}
