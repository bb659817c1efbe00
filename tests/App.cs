using IDS;
using IDS.IO;
using IDS.Threads;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SDC.Tests
{
   /// <summary> Runs the program as Main joins it, in a fresh settings folder, and sees what it shows and writes. </summary>
   public abstract class App : IDisposable
   {
      #region Values.
      /// <summary> The texts of the message boxes shown, each closed as it opened. </summary>
      protected readonly List<string> Said = new List<string>();
      /// <summary> The texts and pictures of the other dialogs shown, each closed as it opened. </summary>
      protected readonly List<string> Dialogs = new List<string>();
      protected static readonly string[] DigitLabels = { "labDay0", "labDay1", "labMonth0", "labMonth1", "labHour0", "labHour1",
         "labMin0", "labMin1", "labYear0", "labYear1", "labSec0", "labSec1" };
      /// <summary> Mono runs message loops only on the first thread that ran one, so every Main runs on this one. </summary>
      private static readonly BlockingCollection<Action> Runs = UiThread();
      #endregion

      /// <summary> Empties the settings folder and the program's state between runs. </summary>
      protected App()
      {
         string folder = Path.GetDirectoryName(Sett.File("x"));
         Directory.Delete(folder, true);
         Program.FormDateBounds = Rectangle.Empty;
         Program.HkErr = Str.Empty;
         Program.DefaultHour = 9;
         Program.AfterSet = null;
      }
      /// <summary> Ends a worker that a failed test left running. </summary>
      public void Dispose()
      {
         if (WorkerRuns()) Try.WriteIpc("Quit", false);
         Wait(() => !WorkerRuns());
      }

      #region Running.
      private static BlockingCollection<Action> UiThread()
      {
         BlockingCollection<Action> runs = new BlockingCollection<Action>();
         Thread ui = new Thread(() => { foreach (Action run in runs.GetConsumingEnumerable()) run(); }) { IsBackground = true };
         ui.SetApartmentState(ApartmentState.STA);
         ui.Start();
         return runs;
      }
      /// <summary> Runs Main on the UI thread and, once the form has shown and its worker has started when worker is set,
      /// hands act the form on this thread; then closes the form. </summary>
      protected void Start(Action<FormDate> act, bool worker = true)
      {
         Exception error = null;
         ManualResetEventSlim ended = new ManualResetEventSlim();
         Runs.Add(() =>
         {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
               foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => !(f is FormDate)).ToArray())
               {
                  // Mono's message box keeps its text in this field.
                  FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                  if (text != null) { Said.Add((string)text.GetValue(dialog)); }
                  else { Dialogs.Add(Shows(dialog)); }
                  dialog.Close();
               }
            };
            timer.Start();
            try { typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null); }
            catch (Exception x) { error = x; }
            timer.Dispose();
            ended.Set();
         });
         FormDate form = null;
         if (Wait(() => ended.IsSet || (form = Application.OpenForms.OfType<FormDate>().FirstOrDefault(f => f.Visible)) != null, 30000) && form != null)
         {
            // Calls queue behind the Shown event, and the second waits for what Shown's own DoEvents let through.
            form.Invoke(new MethodInvoker(() => { }));
            form.Invoke(new MethodInvoker(() => { }));
            try
            {
               if (worker) Assert.True(Wait(WorkerRuns), "the worker didn't start");
               act(form);
            }
            finally
            {
               try { On(form, () => { if (form.Visible) form.Close(); }); }
               // The form may have closed itself.
               catch (Exception x) when (x is ObjectDisposedException || x is InvalidOperationException) { }
            }
         }
         Assert.True(ended.Wait(30000), "the program didn't end");
         if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
      }
      /// <summary> Starts the built program in another process, as a user does, and gives its exit code. </summary>
      protected static int StartProcess(string args)
      {
         using (Process process = Process.Start(new ProcessStartInfo("mono", "\"" + Sett.Exe + "\" " + args) { UseShellExecute = false }))
         {
            if (!process.WaitForExit(30000)) { process.Kill(); return -1; }
            return process.ExitCode;
         }
      }
      /// <summary> Waits until the condition holds, ten seconds or the given time at most; true when it holds. </summary>
      protected static bool Wait(Func<bool> until, int ms = 10000)
      {
         for (int i = 0; i < ms / 50 && !until(); i++) Thread.Sleep(50);
         return until();
      }
      /// <summary> True while a worker holds its lock. </summary>
      protected static bool WorkerRuns()
      {
         using (AppLock lk = new AppLock("Start.Worker", false)) { return !lk.Open; }
      }
      #endregion

      #region Form.
      /// <summary> Runs the action on the form's thread. </summary>
      protected static void On(Form form, Action action) => form.Invoke(action);
      /// <summary> Gives the value read on the form's thread. </summary>
      protected static T On<T>(Form form, Func<T> read) => (T)form.Invoke(read);
      /// <summary> The texts of the control and all within it, and [picture] for each picture shown. </summary>
      private static string Shows(Control control) => control.Text + (control is PictureBox box && box.Image != null ? "[picture]" : Str.Empty) +
         string.Concat(control.Controls.Cast<Control>().Select(inner => "|" + Shows(inner)));
      protected static Control Find(Form form, string name) => On(form, () => form.Controls.Find(name, true)[0]);
      /// <summary> The twelve digits shown, in index order. </summary>
      protected static string Digits(Form form) => On(form, () => string.Concat(DigitLabels.Select(name => Find(form, name).Text)));
      /// <summary> The index of the selected digit, the one shown in blue. </summary>
      protected static int Selected(Form form) => On(form, () => Array.FindIndex(DigitLabels, name => Find(form, name).ForeColor == Color.DodgerBlue));
      /// <summary> Types the characters as key presses. </summary>
      protected static void Type(Form form, string chars)
      {
         foreach (char c in chars) Raise(form, "OnKeyPress", new KeyPressEventArgs(c));
      }
      /// <summary> Presses the key, with its modifiers. </summary>
      protected static void Press(Form form, Keys keys) => Raise(form, "OnKeyDown", new KeyEventArgs(keys));
      /// <summary> Raises the control's event through its protected On method, on its thread. </summary>
      protected static void Raise(Control control, string on, EventArgs e) => control.Invoke(new MethodInvoker(() =>
         typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e })));
      /// <summary> Calls the form's private handler on its thread. </summary>
      protected static void Handle(Form form, string handler) => On(form, () =>
         typeof(FormDate).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty }));
      /// <summary> What the worker stand-in was last told. </summary>
      protected static string Clock => Try.ReadText(Sett.File("Clock.txt"));
      #endregion
   }
}
