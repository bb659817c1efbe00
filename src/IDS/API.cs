using IDS.IO;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IDS.API
{
   /// <summary> A system-wide hotkey, through Windows' RegisterHotKey and WM_HOTKEY. </summary>
   public class Hotkey : NativeWindow
   {
      #region Values.
      [DllImport("user32.dll", SetLastError = true)]
      private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint modifiers, uint key);
      [DllImport("user32.dll")]
      private static extern bool UnregisterHotKey(IntPtr hWnd, int id);
      private const int WM_HOTKEY = 0x0312, Id = 1;
      private bool Ctrl, Shift, Alt, Win;
      private Keys Key;
      /// <summary> Why the last registration failed. </summary>
      private string Error = Str.Empty;
      /// <summary> Raised when the registered combination is pressed. </summary>
      public event EventHandler HotkeyPressed;
      /// <summary> True once a combination was given to Register. </summary>
      public bool GotKeys { get; private set; }
      /// <summary> True while the combination is registered. </summary>
      public bool Registered { get; private set; }
      #endregion

      #region Register.
      /// <summary> Registers the combination; true on success. </summary>
      public bool Register(bool ctrl, bool shift, bool alt, bool win, Keys key)
      {
         Ctrl = ctrl; Shift = shift; Alt = alt; Win = win; Key = key;
         GotKeys = true;
         try
         {
            if (Handle == IntPtr.Zero) CreateHandle(new CreateParams());
            // MOD_ALT 1, MOD_CONTROL 2, MOD_SHIFT 4, MOD_WIN 8.
            Registered = RegisterHotKey(Handle, Id, (alt ? 1u : 0) | (ctrl ? 2u : 0) | (shift ? 4u : 0) | (win ? 8u : 0), (uint)key);
            Error = Registered ? Str.Empty : new Win32Exception(Marshal.GetLastWin32Error()).Message;
         }
         // Off Windows there is no RegisterHotKey.
         catch (Exception e) { Registered = false; Error = e.Message; }
         return Registered;
      }
      /// <summary> Unregisters the combination; true when nothing stays registered. </summary>
      public bool Unregister()
      {
         try { if (Registered) Registered = !UnregisterHotKey(Handle, Id); }
         catch { }
         return !Registered;
      }
      /// <summary> The combination and whether it is registered, or why not. </summary>
      public string Status() => Status(true);
      /// <summary> The combination, such as Ctrl+Shift+D, and with why set, whether it is registered or why not. </summary>
      public string Status(bool why)
      {
         string keys = (Ctrl ? "Ctrl+" : Str.Empty) + (Shift ? "Shift+" : Str.Empty) + (Alt ? "Alt+" : Str.Empty) + (Win ? "Win+" : Str.Empty) + Key;
         return why ? keys + (Registered ? " is registered" : " can't be registered: " + Error) : keys;
      }
      protected override void WndProc(ref Message m)
      {
         if (m.Msg == WM_HOTKEY && m.WParam.ToInt32() == Id) HotkeyPressed?.Invoke(this, EventArgs.Empty);
         base.WndProc(ref m);
      }
      #endregion
   }

   /// <summary> Messages between the program, a second start and the worker, as files in the settings folder. </summary>
   public static class IPC
   {
      /// <summary> Tells the running program that it was started again. </summary>
      public static bool SendAppRuns() => Try.WriteIpc("Start", false);
      /// <summary> True when the change is the named message. </summary>
      public static bool Is(FileSystemEventArgs e, string name) => Str.Equals(e.Name, name, false);
   }

   /// <summary> Windows' windows. </summary>
   public static class FormWork
   {
      [DllImport("user32.dll")]
      private static extern IntPtr GetForegroundWindow();
      /// <summary> The foreground window. </summary>
      public static IntPtr GetForeWind() => GetForegroundWindow();
   }
}
