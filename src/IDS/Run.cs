using IDS.Interface;
using Microsoft.Win32;
using System;
using System.Diagnostics;

namespace IDS
{
   /// <summary> Starts programs and opens documents. </summary>
   public static class Run
   {
      /// <summary> Starts the program or opens the document at path; false when it is missing or fails. </summary>
      public static bool File(string path, string args, bool say)
      {
         if (!IO.Files.Is(path)) return false;
         try
         {
            Process.Start(new ProcessStartInfo(path, args ?? Str.Empty) { UseShellExecute = true })?.Dispose();
            return true;
         }
         catch (Exception e) { return UI.Failed(e, say); }
      }
   }

   /// <summary> The program's registry entries. </summary>
   public static class Reg
   {
      /// <summary> The key whose values start programs at login. </summary>
      private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
      /// <summary> True when the user's start-at-login key can be written. </summary>
      internal static bool CanStartup
      {
         get
         {
            try
            {
               using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey)) { return key != null; }
            }
            catch { return false; }
         }
      }
      /// <summary> Adds or removes the entry that starts the program at login, for this user or for all; true on success. </summary>
      public static bool SetStartup(bool on, string args, bool currentUser, bool say)
      {
         try
         {
            using (RegistryKey key = (currentUser ? Registry.CurrentUser : Registry.LocalMachine).CreateSubKey(RunKey))
            {
               if (on) { key.SetValue(Sett.Product, "\"" + Sett.Exe + "\" " + Sett.LoginArg + (Str.NotEmpty(args) ? " " + args : Str.Empty)); }
               else { key.DeleteValue(Sett.Product, false); }
            }
            return true;
         }
         catch (Exception e) { return UI.Failed(e, say); }
      }
   }
}
