using IDS.Interface;
using System;
using System.IO;

namespace IDS.IO
{
   /// <summary> Path helpers. </summary>
   public static class Paths
   {
      /// <summary> The file's name without its folder and extension. </summary>
      public static string GetNameWithoutExt(string path) => Path.GetFileNameWithoutExtension(path);
   }

   /// <summary> File helpers. </summary>
   public static class Files
   {
      /// <summary> True when the file exists. </summary>
      public static bool Is(string path) => File.Exists(path);
      /// <summary> Writes the file's date, its last write time; true when written. </summary>
      public static bool SetDate(string path, DateTime date, bool say)
      {
         try
         {
            File.SetLastWriteTime(path, date);
            return true;
         }
         catch (Exception e) { return UI.Failed(e, say); }
      }
      /// <summary> Deletes the file; true when it is gone. </summary>
      public static bool Delete(string path, bool say)
      {
         try
         {
            File.Delete(path);
            return true;
         }
         catch (Exception e) { return UI.Failed(e, say); }
      }
   }

   /// <summary> Reads and writes that never throw. </summary>
   public static class Try
   {
      #region Text.
      /// <summary> The file's text, or empty when it can't be read. </summary>
      public static string ReadText(string path)
      {
         try { return File.ReadAllText(path); }
         catch { return Str.Empty; }
      }
      /// <summary> Writes or appends the text; true when written. </summary>
      public static bool WriteText(string text, string path, bool append, bool say)
      {
         try
         {
            if (append) { File.AppendAllText(path, text); }
            else { File.WriteAllText(path, text); }
            return true;
         }
         catch (Exception e) { return UI.Failed(e, say); }
      }
      /// <summary> Writes the text without a word on failure; true when written. </summary>
      public static bool WriteTextCon(string text, string path) => WriteText(text, path, false, false);
      /// <summary> Creates the files that are missing, going on past a failure; true when all exist. </summary>
      public static bool CreateFilesCon(string[] paths)
      {
         bool all = true;
         foreach (string path in paths) { all &= Files.Is(path) || WriteTextCon(Str.Empty, path); }
         return all;
      }
      /// <summary> Creates the named IPC files that are missing in the settings folder; true when all exist. </summary>
      public static bool CreateIpcFilesCon(string[] names) => CreateFilesCon(Array.ConvertAll(names, Sett.File));
      #endregion

      #region Settings record.
      /// <summary> The version of the records that BW makes. </summary>
      private const int Version = 0;
      /// <summary> A new settings record, headed by the product and the version: write the values, then Write it. </summary>
      public static BinaryWriter BW
      {
         get
         {
            BinaryWriter bw = new BinaryWriter(new MemoryStream());
            bw.Write(Sett.Product);
            bw.Write(Version);
            return bw;
         }
      }
      /// <summary> Writes the record to the file; true when written. </summary>
      public static bool Write(BinaryWriter bw, string path)
      {
         try
         {
            bw.Flush();
            File.WriteAllBytes(path, ((MemoryStream)bw.BaseStream).ToArray());
            return true;
         }
         catch { return false; }
      }
      /// <summary> Opens the record in the file; v is its version, or -1 when the file is missing or holds no record of the product. </summary>
      public static BinaryReader BR(string path, out int v)
      {
         byte[] data;
         try { data = File.ReadAllBytes(path); }
         catch { data = new byte[0]; }
         BinaryReader br = new BinaryReader(new MemoryStream(data));
         try { v = br.ReadString() == Sett.Product ? br.ReadInt32() : -1; }
         catch { v = -1; }
         return br;
      }
      #endregion

      #region IPC.
      /// <summary> Sends the named IPC message with no text. </summary>
      public static bool WriteIpc(string name, bool say) => WriteIpc(name, Str.Empty, say);
      /// <summary> Sends the named IPC message: the text is written whole beside the IPC file, then renamed over it. </summary>
      public static bool WriteIpc(string name, string text, bool say)
      {
         string path = Sett.File(name), part = path + ".part";
         if (!WriteText(text, part, false, say)) return false;
         try
         {
            if (Files.Is(path)) { File.Replace(part, path, null); }
            else { File.Move(part, path); }
            return true;
         }
         catch (Exception e) { return UI.Failed(e, say); }
      }
      #endregion
   }
}
