/*
 * Starts the form through the App base and checks what a start leaves behind. That covers the
 * digits it opens with, the files it extracts next to the settings, the record written on close
 * and read back by the next start, and the messages passed between processes. Program's static
 * fields such as FormDateBounds and AfterSet keep their values between starts within one test, so
 * tests set or clear them where they depend on them.
 */
using IDS;
using IDS.IO;
using System;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SDC.Tests
{
   /// <summary> Start, second start, close, the settings record and IPC. </summary>
   public class StartTests : App
   {
      [Fact]
      public void Start_ShowsTodayAtTheDefaultHourAndExtractsTheSettings()
      {
         Start(form =>
         {
            DateTime now = DateTime.Now;
            string digits = Digits(form);
            // Digits 0 to 5 are day, month and the default hour 09. The year is followed by
            // seconds 00.
            Assert.Equal(now.ToString("ddMM") + "09", digits.Substring(0, 6));
            // The minute may be the current one or the one before, in case the clock turned over
            // between the form filling its digits and this read.
            Assert.Contains(digits.Substring(6, 2), new[] { now.ToString("mm"), now.AddMinutes(-1).ToString("mm") });
            Assert.Equal(now.ToString("yy") + "00", digits.Substring(8));
            Assert.Equal(0, Selected(form));
            Assert.Equal("9", Try.ReadText(Sett.File("_DefaultHour.txt")));
            // Each of these is written out next to the settings at start, including the three
            // underscored copies of the optional settings.
            foreach (string name in new[] { "Start", "Set", "Done", "Restore", "Quit", "_SwapDate.txt", "_SetDateFromPdfName.txt", "_SetFileCreationDate.txt" })
            {
               Assert.True(Files.Is(Sett.File(name)), name);
            }
            // Escape closes the form, which writes SDC.dat.
            Type(form, "\x1b");
         });
         Assert.True(Files.Is(Sett.File("SDC.dat")));
      }

      [Fact]
      public void SecondStart_BringsTheRunningFormForwardAndEnds()
      {
         Start(form =>
         {
            On(form, () => form.WindowState = FormWindowState.Minimized);
            // The second process exits with 0 after bringing the minimized form back to normal.
            Assert.Equal(0, StartProcess(Str.Empty));
            Assert.True(Wait(() => On(form, () => form.WindowState) == FormWindowState.Normal));
         });
      }

      [Fact]
      public void Close_QuitsTheWorkerAndTheNextStartOpensWhereItClosed()
      {
         Start(form =>
         {
            On(form, () => form.Location = new Point(100, 120));
            Type(form, "\x1b");
         });
         Assert.True(Wait(() => !WorkerRuns()), "the worker didn't quit");
         // Once the worker has quit, the clock reads real time again.
         Assert.Equal("real time", Clock);
         // The bounds stay in the static field after the first form closes. Clearing them makes
         // the second start take the location from SDC.dat.
         Program.FormDateBounds = Rectangle.Empty;
         Start(form => Assert.Equal(new Point(100, 120), On(form, () => form.Location)));
      }

      [Fact]
      public void Settings_AForeignFileKeepsTheDefaultBounds()
      {
         File.WriteAllText(Sett.File("SDC.dat"), "no record of ours");
         // ReadSettings leaves the bounds empty when the file isn't its record.
         Program.ReadSettings();
         Assert.Equal(Rectangle.Empty, Program.FormDateBounds);
      }

      [Fact]
      public void Ipc_AMessageIsHandledOnceWithItsWholeText()
      {
         Start(form =>
         {
            int sets = 0;
            Program.AfterSet = () => sets++;
            Try.WriteIpc("Done", false);
            // This wait is meant to time out after 1500 ms, since a second count would mean the
            // message was handled twice.
            Wait(() => sets > 1, 1500);
            Assert.Equal(1, sets);
            // About 7000 characters must arrive whole as one message, and a Done that carries text
            // doesn't run AfterSet.
            string text = "The worker could not set the date:" + string.Concat(Enumerable.Repeat(" reason", 1000));
            Try.WriteIpc("Done", text, false);
            Wait(() => Said.Count > 1, 1500);
            Assert.Equal(new[] { text }, Said);
            Assert.Equal(1, sets);
         });
      }
   }
}
