namespace SDC.Properties
{
   /// <summary> A strongly typed class for looking up the program's resources. </summary>
   [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
   [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
   [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
   internal class Resources
   {
      private static global::System.Resources.ResourceManager resourceMan;

      /// <summary> The ResourceManager instance that this class uses. </summary>
      internal static global::System.Resources.ResourceManager ResourceManager
      {
         get
         {
            if (resourceMan == null)
            {
               resourceMan = new global::System.Resources.ResourceManager("SDC.Properties.Resources", typeof(Resources).Assembly);
            }
            return resourceMan;
         }
      }

      /// <summary> The program's icon. </summary>
      internal static global::System.Drawing.Icon SDC64 => (global::System.Drawing.Icon)ResourceManager.GetObject("SDC64");
   }
}
