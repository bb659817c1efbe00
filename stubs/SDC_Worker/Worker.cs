// Stand-in for SDC_Worker.exe, the product's elevated worker that sets the system clock. Its source isn't here and
// the clock of these machines must not be touched, so instead of the clock it writes what it was told to Clock.txt
// in the settings folder. It speaks the form's protocol for real, through the program's own lock and IPC.
using IDS;
using IDS.API;
using IDS.IO;
using IDS.Threads;
using System;
using System.IO;
using System.Windows.Forms;

namespace SDC_Worker
{
   static class Worker
   {
      /// <summary> Holds the worker lock while it runs; an argument other than "run" is a date to set at once. </summary>
      [STAThread]
      static void Main(string[] args)
      {
         Sett.Set(false, null, Changed);
         using (new AppLock("Start.Worker", true))
         {
            if (args.Length > 0 && args[0] != "run") SetDate(args[0]);
            Application.Run();
         }
      }

      /// <summary> Sets the date written as Y.M.D.h.m.s.f, locked when f is 1; empty on success, else the reason. </summary>
      static string SetDate(string text)
      {
         try
         {
            int[] n = Array.ConvertAll(text.Split('.'), int.Parse);
            DateTime date = new DateTime(n[0], n[1], n[2], n[3], n[4], n[5]);
            Try.WriteText(date.ToString("yyyy-MM-dd HH:mm:ss") + (n[6] == 1 ? " locked" : " unlocked"), Sett.File("Clock.txt"), false, false);
            return Str.Empty;
         }
         catch (Exception e) { return text + " is no date: " + e.Message; }
      }

      /// <summary> Answers "Set" on "Done"; "Restore" puts the real time back, and "Quit" ends after it. </summary>
      static void Changed(object sender, FileSystemEventArgs e)
      {
         if (IPC.Is(e, "Set"))
         {
            Try.WriteIpc("Done", SetDate(Try.ReadText(e.FullPath)), false);
         }
         else if (IPC.Is(e, "Restore") || IPC.Is(e, "Quit"))
         {
            Try.WriteText("real time", Sett.File("Clock.txt"), false, false);
            if (IPC.Is(e, "Quit")) Application.Exit();
         }
      }
   }
}
