using IDS;
using IDS.API;
using IDS.Interface;
using IDS.IO;
using IDS.Threads;
using SDC.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SDC
{
   static class Program
   {
      static Timer TimerOnStart;
      static public Rectangle FormDateBounds = new Rectangle();
      static public string HkErr = Str.Empty;
      static public Hotkey HKey;
      static public bool SwapDate = false;
      static public string WorkerExe;
      static public int DefaultHour = 9;
      static public MethodInvoker AfterSet;

      [STAThread]
      static void Main()
      {
         Sett.Run(SDC.Properties.Resources.SDC64, run, no);
         void run()
         {
            if (!Sett.RunsOnNTFS())
            {
               UI.Say(Sett.Product + " can only run on a mounted NTFS formatted drive");
               return;
            }
            WorkerExe = Sett.GetStorePath("SDC") + Sett.Product + "_Worker.exe";
            HKey = new Hotkey();
            HKey.HotkeyPressed += HKey_HotkeyPressed;
            string hotkey = Try.ReadText(Sett.File("Hotkey.txt"));
            if (Str.NotEmpty(hotkey))
            {
               string[] hkKeys = hotkey.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
               if (hkKeys.Length == 2 && byte.TryParse(hkKeys[1], out byte k))
               {
                  if (hkKeys[0].Length == 3)
                  {
                     HKey.Register(hkKeys[0][0] == '1', hkKeys[0][1] == '1', hkKeys[0][2] == '1', false, (Keys)k);
                  }
               }
            }
            if (HKey.GotKeys)
            {
               if (!HKey.Registered)
               {
                  HkErr = "Hotkey " + HKey.Status();
               }
            }
            SwapDate = File.Exists(Sett.File("SwapDate.txt"));
            if (byte.TryParse(Try.ReadText(Sett.File("DefaultHour.txt")).Trim(), out byte h)) DefaultHour = h > 23 ? 23 : h;
            Sett.Set(false, Extract, FsWatcher_Changed);
            ReadSettings();
            if (Sett.StartedOnLogin)
            {
               if (!HKey.Registered && !Sett.IsStoreApp)
               {
                  return;
               }
            }
            else
            {
               if (!HKey.Registered)
               {
                  TimerOnStart = new Timer { Interval = 100 };
                  TimerOnStart.Tick += TimerOnStart_Tick;
                  TimerOnStart.Enabled = true;
               }
            }
            Application.Run();
         }
         void no()
         {
            IPC.SendAppRuns();
         }
         void Extract()
         {
            _ = Try.CreateIpcFilesCon(new string[] { "Start", "Set", "Done", "Restore", "Quit" });
            _ = Try.WriteTextCon("9", Sett.File("_DefaultHour.txt"));
            _ = Try.CreateFilesCon(new string[] { Sett.File("_SwapDate.txt"), Sett.File("_SetDateFromPdfName.txt"), Sett.File("_SetFileCreationDate.txt") });
         }
         void FsWatcher_Changed(object sender, FileSystemEventArgs e)
         {
            if (IPC.Is(e, "Start"))
            {
               ShowForm(false);
            }
            else if (IPC.Is(e, "Done"))
            {
               if (!UI.Say(Try.ReadText(e.FullPath)))
               {
                  AfterSet?.Invoke();
               }
            }
         }
      }

      static bool ActivateForm()
      {
         try
         {
            foreach (Form form in Application.OpenForms)
            {
               if (form.GetType() == typeof(FormDate))
               {
                  string selFile = GetSelectedFile();
                  if (form.WindowState == FormWindowState.Minimized)
                  {
                     form.WindowState = FormWindowState.Normal;
                  }
                  form.BringToFront();
                  Th.Wait(100);
                  form.Activate();
                  (form as FormDate).SetFromFile(selFile);
                  return true;
               }
            }
         }
         catch { }
         return false;
      }

      static void ShowForm(bool getSelectedFile)
      {
         if (!ActivateForm())
         {
            string selFile = getSelectedFile ? GetSelectedFile() : Str.Empty;
            using (FormDate form = new FormDate(selFile))
            {
               form.ShowDialog();
            }
            if (!HKey.Registered)
            {
               Application.Exit();
            }
         }
      }

      static private void TimerOnStart_Tick(object sender, EventArgs e)
      {
         TimerOnStart.Enabled = false;
         ShowForm(false);
      }

      static private void HKey_HotkeyPressed(object sender, EventArgs e)
      {
         ShowForm(true);
      }

      static public bool SetFromPDF => Files.Is(Sett.File("SetDateFromPdfName.txt"));
      static public bool GetDateModified => Files.Is(Sett.File("SetFileCreationDate.txt"));

      static public string GetSelectedFile()
      {
         try
         {
            if(Sett.Licensed)
            {
               if (SetFromPDF || GetDateModified)
               {
                  long hwndForeground = FormWork.GetForeWind().ToInt32();
                  Type type = Marshal.GetTypeFromCLSID(new Guid("9BA05972-F6A8-11CF-A442-00A0C90A8F39"));
                  SHDocVw.ShellWindows shellWindows = (SHDocVw.ShellWindows)Activator.CreateInstance(type);
                  foreach (SHDocVw.InternetExplorer window in shellWindows)
                  {
                     if (window.HWND == hwndForeground)
                     {
                        if (!Str.Equals(Paths.GetNameWithoutExt(window.FullName), "explorer", false)) break;
                        Shell32.FolderItems folderItems = (window.Document as Shell32.IShellFolderViewDual2).SelectedItems();
                        if (folderItems.Count != 1) break;
                        System.Collections.IEnumerator enm = folderItems.GetEnumerator();
                        if (!enm.MoveNext()) break;
                        Shell32.FolderItem folderItem = enm.Current as Shell32.FolderItem;
                        if (folderItem.IsFolder) break;
                        return Str.Equals(folderItem.Path, Sett.Exe) ? Str.Empty : folderItem.Path;
                     }
                  }
               }
            }
         }
         catch { }
         return Str.Empty;
      }

      static public void WriteSettings()
      {
         using (BinaryWriter BW = Try.BW)
         {
            BW.Write(FormDateBounds.X);
            BW.Write(FormDateBounds.Y);
            BW.Write(Convert.ToUInt16(FormDateBounds.Width));
            BW.Write(Convert.ToUInt16(FormDateBounds.Height));
            Try.Write(BW, Sett.File(Sett.Product + ".dat"));
         }
      }

      static public void ReadSettings()
      {
         using (BinaryReader BR = Try.BR(Sett.File(Sett.Product + ".dat"), out int v))
         {
            if (v == 0)
            {
               FormDateBounds = new Rectangle(BR.ReadInt32(), BR.ReadInt32(), BR.ReadUInt16(), BR.ReadUInt16());
            }
         }
      }
   }
}

namespace SDC.Properties
{
   [System.Runtime.CompilerServices.CompilerGenerated()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
   internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
   {
      static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
      public static Settings Default => defaultInstance;
   }
}

namespace SHDocVw
{
   [ComImport, Guid("85CB6900-4D95-11CF-960C-0080C7F4EE85"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
   public interface ShellWindows : System.Collections.IEnumerable
   {
      [DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")][MethodImpl(MethodImplOptions.InternalCall)]
      new System.Collections.IEnumerator GetEnumerator();
   }

   [ComImport, Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
   public interface InternetExplorer
   {
      [DispId(-515)]
      int HWND { [DispId(-515), MethodImpl(MethodImplOptions.InternalCall)] get; }

      [DispId(400)]
      string FullName { [DispId(400), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }

      [DispId(203)]
      object Document { [DispId(203), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
   }
}

namespace Shell32
{
   [ComImport, Guid("E7A1AF80-4D96-11CF-960C-0080C7F4EE85"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
   public interface IShellFolderViewDual
   {
   }

   [ComImport, Guid("FAC32C80-CBE4-11CE-8350-444553540000"), DefaultMember("Name"), TypeIdentifier]
   public interface FolderItem
   {
      [DispId(0)]
      string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

      [DispId(0x60020004)]
      string Path { [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }

      [DispId(0x60020008)]
      bool IsFolder { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] get; }

   }

   [ComImport, Guid("744129E0-CBE5-11CE-8350-444553540000"), TypeIdentifier]
   public interface FolderItems : System.Collections.IEnumerable
   {
      [DispId(0x60020000)]
      int Count { [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] get; }

      [DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")][MethodImpl(MethodImplOptions.InternalCall)]
      new System.Collections.IEnumerator GetEnumerator();
   }

   [ComImport, Guid("31C147B6-0ADE-4A3C-B514-DDF932EF6D17"), TypeIdentifier]
   public interface IShellFolderViewDual2 : IShellFolderViewDual
   {
      [DispId(0x60020003)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)]
      FolderItems SelectedItems();
   }
}
