// Stand-in for the store licence. The store that sells the program's licence can't be had here, so this
// answers unlicensed; no key, file, setting or argument turns it on.
namespace IDS
{
   public static partial class Sett
   {
      /// <summary> True when the store licence is held: never, here. </summary>
      public static bool Licensed => false;
   }
}
