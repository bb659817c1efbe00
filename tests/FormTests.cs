using IDS;
using IDS.IO;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SDC.Tests
{
   /// <summary> Editing, the settings files, file dates, the hotkey and the about box. </summary>
   public class FormTests : App
   {
      #region Editing and settings files.
      [Fact]
      public void Keys_TypeMoveStepAndSelectTheDigits()
      {
         // After 1 is typed at digit 0 the selection moves to 1. Left returns it to 0, Back from 0
         // wraps to the last digit, 11, and Right from 11 wraps back to 0.
         Start(form =>
         {
            Type(form, "1");
            Assert.Equal(1, Selected(form));
            Assert.StartsWith("1", Digits(form));
            Press(form, Keys.Left);
            Press(form, Keys.Back);
            Assert.Equal(11, Selected(form));
            Press(form, Keys.Right);
            Assert.Equal(0, Selected(form));
            Press(form, Keys.End);
            Assert.Equal(11, Selected(form));
            Press(form, Keys.Home);
            Assert.Equal(0, Selected(form));
            // The seconds' tens are 0: down wraps to 9, up back to 0, and the wheel steps the same way.
            Raise(Find(form, "labSec0"), "OnClick", EventArgs.Empty);
            // Clicking the seconds' tens label selects digit 10.
            Assert.Equal(10, Selected(form));
            Press(form, Keys.Down);
            Assert.EndsWith("90", Digits(form));
            Press(form, Keys.Up);
            Assert.EndsWith("00", Digits(form));
            Raise(form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            Assert.EndsWith("90", Digits(form));
            // The year shows two digits.
            Raise(Find(form, "labYear0"), "OnClick", EventArgs.Empty);
            // Selecting the year's first digit, 8, and typing two digits fills 8 and 9. That
            // leaves the selection on 10, where the next typed digit lands.
            Type(form, "99");
            Assert.Equal("99", Digits(form).Substring(8, 2));
            // A digit of another script types its value: Arabic-Indic 4 in the seconds' tens.
            Type(form, "\u0664");
            Assert.Equal("4", Digits(form).Substring(10, 1));
         });
      }

      [Fact]
      public void DefaultHour_SetsTheHourUpTo23AndAnythingElseKeeps9()
      {
         // 30 is above the top hour, so the form shows 23.
         File.WriteAllText(Sett.File("DefaultHour.txt"), "30");
         Start(form => Assert.Equal("23", Digits(form).Substring(4, 2)));
         File.WriteAllText(Sett.File("DefaultHour.txt"), "noon");
         // DefaultHour is static and still holds 23 from the start above, so it is put back to 9.
         // The second start then shows that an unreadable file leaves the hour as it was.
         Program.DefaultHour = 9;
         Start(form => Assert.Equal("09", Digits(form).Substring(4, 2)));
      }

      [Fact]
      public void SwapDate_ShowsTheMonthFirstAndTypingChangesIt()
      {
         File.WriteAllText(Sett.File("SwapDate.txt"), Str.Empty);
         Start(form =>
         {
            Assert.Equal("Month - Day", On(form, () => Find(form, "labDate").Text));
            // With the month first, 05 02 is read as May 2, and 14 30 27 15 then give hour,
            // minute, year and seconds. Enter sets the date unlocked.
            Type(form, "050214302715\r");
            Assert.True(Wait(() => Clock == "2027-05-02 14:30:15 unlocked"), Clock);
         });
      }
      #endregion

      #region Files.
      [Fact]
      public void PdfName_SetsItsDateThroughTheWorker()
      {
         File.WriteAllText(Sett.File("SetDateFromPdfName.txt"), Str.Empty);
         string folder = Path.GetDirectoryName(Sett.File("x"));
         Start(form =>
         {
            // A name holding only a date keeps the minute the form showed, takes hour 9 and
            // seconds 0, and sets it unlocked. A name holding the full time sets it locked.
            string minute = Digits(form).Substring(6, 2);
            On(form, () => form.SetFromFile(Path.Combine(folder, "Scan 2023-05-17.pdf")));
            Assert.True(Wait(() => Clock == "2023-05-17 09:" + minute + ":00 unlocked"), Clock);
            On(form, () => form.SetFromFile(Path.Combine(folder, "Scan_2023.05.17.14.30.05.pdf")));
            Assert.True(Wait(() => Clock == "2023-05-17 14:30:05 locked"), Clock);
            string digits = Digits(form);
            // A name with no date the form can read changes nothing and says nothing. A date that
            // doesn't exist, such as month 13, says one thing and still leaves the digits as they
            // were.
            On(form, () => form.SetFromFile(Path.Combine(folder, "Scan 17 May.pdf")));
            Assert.Equal(digits, Digits(form));
            On(form, () => form.SetFromFile(Path.Combine(folder, "Scan 2023-13-40.pdf")));
            Assert.Single(Said);
            Assert.Equal(digits, Digits(form));
         });
      }

      [Fact]
      public void FileDate_IsShownAndEnterWritesTheEditedOneAndCloses()
      {
         File.WriteAllText(Sett.File("SetFileCreationDate.txt"), Str.Empty);
         string file = Sett.File("letter.txt");
         File.WriteAllText(file, Str.Empty);
         // The form shows this last-write time as 10 03 08 15 24 20, tints its background and
         // hides the Set button.
         File.SetLastWriteTime(file, new DateTime(2024, 3, 10, 8, 15, 20));
         Start(form =>
         {
            On(form, () => form.SetFromFile(file));
            Assert.Equal("100308152420", Digits(form));
            Assert.Equal(Color.LightSeaGreen, On(form, () => form.BackColor));
            Assert.False(On(form, () => Find(form, "btnSet").Visible));
            // Typing 2 over the day's tens turns day 10 into 20. Enter writes that as the file's
            // last-write time and closes the form, which is checked after Start returns.
            Type(form, "2\r");
            Assert.True(Wait(() => form.IsDisposed));
         }, worker: false);
         Assert.Equal(new DateTime(2024, 3, 20, 8, 15, 20), File.GetLastWriteTime(file));
      }
      #endregion

      #region Hotkey and about.
      [Fact]
      public void SetHotkey_CapturesACombinationShowsItAndCancels()
      {
         Start(form =>
         {
            Button hotkey = (Button)Find(form, "btnHotkey");
            On(form, hotkey.PerformClick);
            Assert.Equal("Press keys", On(form, () => hotkey.Text));
            // A modifier alone isn't a combination, so the button keeps waiting.
            Press(form, Keys.ControlKey | Keys.Control);
            Assert.Equal("Press keys", On(form, () => hotkey.Text));
            Press(form, Keys.D | Keys.Control | Keys.Shift);
            // Mono can't register a hotkey: the button shows it red and nothing is saved.
            Assert.Equal("Ctrl+Shift+D", On(form, () => hotkey.Text));
            Assert.Equal(Color.Red, On(form, () => hotkey.ForeColor));
            Assert.False(Files.Is(Sett.File("Hotkey.txt")));
            // After these two further clicks the button is back at its idle text, and still no
            // file has been saved.
            On(form, hotkey.PerformClick);
            On(form, hotkey.PerformClick);
            Assert.Equal("Set hotkey", On(form, () => hotkey.Text));
         });
      }

      [Fact]
      public void SavedHotkey_IsRegisteredAgainAndItsFailureShownOnceWithNoWorker()
      {
         // The saved combination is read at start and registered again. Its failure is said
         // exactly once, the button still shows it and no worker is running.
         File.WriteAllText(Sett.File("Hotkey.txt"), "110 68");
         Start(form =>
         {
            Assert.True(Wait(() => Said.Count > 0));
            Assert.StartsWith("Hotkey Ctrl+Shift+D can't be registered", Said.Single());
            Assert.Equal("Ctrl+Shift+D", On(form, () => Find(form, "btnHotkey").Text));
            Assert.False(WorkerRuns());
         }, worker: false);
      }

      [Fact]
      public void Disable_RemovesTheLoginEntryAndTheHotkeyFile()
      {
         File.WriteAllText(Sett.File("Hotkey.txt"), "110 68");
         // A login entry is made first so the test can see Disable remove it.
         Assert.True(Reg.SetStartup(true, null, true, false));
         Start(form =>
         {
            // The failure to register it again is shown first.
            Assert.True(Wait(() => Said.Count > 0));
            // Handle calls the click handler by its name.
            Handle(form, "btnDisable_Click");
            Assert.False(Files.Is(Sett.File("Hotkey.txt")));
            Assert.Equal("Set hotkey", On(form, () => Find(form, "btnHotkey").Text));
         }, worker: false);
         // The entry is a value named after the product under the current user's Run key.
         using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
         {
            Assert.Null(run.GetValue(Sett.Product));
         }
      }

      [Fact]
      public void StartedAtLoginWithNoHotkey_Ends()
      {
         // Started with /login and no saved hotkey, the process ends with exit code 0.
         Assert.Equal(0, StartProcess("/login"));
         // It got through the start-up before it ended.
         Assert.True(Files.Is(Sett.File("_DefaultHour.txt")));
      }

      [Fact]
      public void About_ShowsTheNameVersionAndIcon()
      {
         Start(form =>
         {
            // The button and F1 each open one about box, so two are recorded. Each shows the
            // picture, the name, the version and an OK button.
            On(form, ((Button)Find(form, "btnAbout")).PerformClick);
            Press(form, Keys.F1);
            Assert.Equal(2, Dialogs.Count);
            Assert.All(Dialogs, about => Assert.Contains("|[picture]|SDC" + Environment.NewLine + "Version 1.0.0.0|OK", about));
         });
      }
      #endregion
   }
}
