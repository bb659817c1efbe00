using IDS.Interface;
using IDS.Threads;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace IDS
{
   /// <summary> The program's start, its settings folder and what it runs on. </summary>
   public static partial class Sett
   {
      #region Values.
      /// <summary> The product's name, from the assembly that holds this library. </summary>
      public static readonly string Product = typeof(Sett).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
      /// <summary> The path of the program's exe. </summary>
      public static readonly string Exe = typeof(Sett).Assembly.Location;
      /// <summary> The argument that the start-at-login entry passes. </summary>
      internal const string LoginArg = "/login";
      /// <summary> True when the start-at-login entry started the program. </summary>
      public static readonly bool StartedOnLogin = Array.IndexOf(Environment.GetCommandLineArgs(), LoginArg) > 0;
      /// <summary> The program's icon, for its forms. </summary>
      public static Icon Icon { get; private set; }
      /// <summary> True when this process created the settings folder. </summary>
      private static bool New;
      /// <summary> Watches the IPC files in the settings folder. </summary>
      private static FileSystemWatcher Watcher;
      #endregion

      #region Start.
      /// <summary> Starts Windows Forms and runs run while this is the user's only instance; else no. </summary>
      public static void Run(Icon icon, MethodInvoker run, MethodInvoker no)
      {
         Icon = icon;
         Application.EnableVisualStyles();
         using (AppLock lk = new AppLock(Product, false))
         {
            if (lk.Open) { run(); }
            else { no(); }
         }
         Watcher?.Dispose();
      }
      /// <summary> Runs extract when the settings folder is new, then hands each IPC message to changed on this thread. </summary>
      public static void Set(bool subfolders, MethodInvoker extract, FileSystemEventHandler changed)
      {
         if (New) extract?.Invoke();
         // A hidden control takes the watcher's events over to the thread that runs the message loop.
         Control ui = new Control();
         _ = ui.Handle;
         Watcher = new FileSystemWatcher(File(Str.Empty)) { IncludeSubdirectories = subfolders, SynchronizingObject = ui };
         // WriteIpc writes a message whole under another name and renames it into place, so each message
         // arrives once, as a rename, with its whole text.
         Watcher.Renamed += (sender, e) => changed(sender, e);
         Watcher.EnableRaisingEvents = true;
      }
      #endregion

      #region Paths.
      /// <summary> Gives the path of a file in the per-user settings folder, creating the folder when missing. </summary>
      public static string File(string name)
      {
         string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Product);
         if (!Directory.Exists(folder))
         {
            Directory.CreateDirectory(folder);
            New = true;
         }
         return Path.Combine(folder, name);
      }
      /// <summary> The folder, ending in a separator, of the named package's programs: outside a store package, this program's folder. </summary>
      public static string GetStorePath(string name) => Path.GetDirectoryName(Exe) + Path.DirectorySeparatorChar;
      #endregion

      #region Environment.
      /// <summary> True when the exe's drive is NTFS-formatted; it refuses FAT, exFAT and network drives. </summary>
      public static bool RunsOnNTFS()
      {
         // Mono names no file system NTFS, so the check stands aside where the platform isn't Windows.
         if (Environment.OSVersion.Platform != PlatformID.Win32NT) return true;
         try
         {
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(Exe));
            return drive.DriveType != DriveType.Network && drive.DriveFormat == "NTFS";
         }
         catch { return false; }
      }
      [DllImport("kernel32.dll")]
      private static extern int GetCurrentPackageFullName(ref int length, StringBuilder name);
      /// <summary> True when the program runs as a packaged store app. </summary>
      public static bool IsStoreApp
      {
         get
         {
            // 15700 (APPMODEL_ERROR_NO_PACKAGE): the process has no package. The call is missing before Windows 8 and off Windows.
            try { int length = 0; return GetCurrentPackageFullName(ref length, null) != 15700; }
            catch { return false; }
         }
      }
      /// <summary> True for a store app, or when the start-at-login entry can be written. </summary>
      public static bool IsStoreAppOrCanStartup => IsStoreApp || Reg.CanStartup;
      /// <summary> True when the process runs elevated. </summary>
      public static bool RunsWithAdminRights(bool say)
      {
         try
         {
            using (WindowsIdentity id = WindowsIdentity.GetCurrent())
            {
               return new WindowsPrincipal(id).IsInRole(WindowsBuiltInRole.Administrator);
            }
         }
         catch (Exception e) { return UI.Failed(e, say); }
      }
      #endregion
   }
}
