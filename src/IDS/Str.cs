using System;

namespace IDS
{
   /// <summary> String helpers. </summary>
   public static class Str
   {
      #region Values.
      /// <summary> The empty string. </summary>
      public const string Empty = "";
      /// <summary> Compares names as Windows does: case ignored. </summary>
      public const StringComparison Case = StringComparison.OrdinalIgnoreCase;
      /// <summary> Drops the empty parts of a split. </summary>
      public const StringSplitOptions RemEmpty = StringSplitOptions.RemoveEmptyEntries;
      #endregion

      #region Checks.
      /// <summary> True when the text is null or empty. </summary>
      public static bool IsEmpty(string text) => string.IsNullOrEmpty(text);
      /// <summary> True when the text holds at least one character. </summary>
      public static bool NotEmpty(string text) => !string.IsNullOrEmpty(text);
      /// <summary> Compares two texts, with or without matching the case. </summary>
      public static bool Equals(string a, string b, bool matchCase) => string.Equals(a, b, matchCase ? StringComparison.Ordinal : Case);
      #endregion
   }

   /// <summary> The texts of the hotkey button. </summary>
   public static class TKeys
   {
      /// <summary> Shown while no combination is awaited. </summary>
      public const string SetHotkey = "Set hotkey";
      /// <summary> Shown while a combination is awaited. </summary>
      public const string PressKeys = "Press keys";
   }
}
