using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace IDS.Interface
{
   /// <summary> Messages, the about box and moving forms. </summary>
   public static class UI
   {
      #region Messages.
      /// <summary> Shows the text over the active form when it isn't empty; true when shown. </summary>
      public static bool Say(string text) => Say(text, false, true, false);
      /// <summary> Shows the text in a message box when it isn't empty, as an error or a warning, over the active form when owned; true when shown. </summary>
      public static bool Say(string text, bool error, bool owned, bool warning)
      {
         if (Str.IsEmpty(text)) return false;
         MessageBox.Show(owned ? Form.ActiveForm : null, text, Sett.Product, MessageBoxButtons.OK,
            error ? MessageBoxIcon.Error : warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
         return true;
      }
      /// <summary> Shows the failure's message as an error when say is set; always false. </summary>
      internal static bool Failed(Exception e, bool say)
      {
         if (say) Say(e.Message, true, true, false);
         return false;
      }
      #endregion

      #region Forms.
      /// <summary> Shows an about box with the product's name, version and icon, over the active form when owned. </summary>
      public static void ShowAbout(bool owned, ResourceManager resources)
      {
         using (Form about = new Form { Text = "About " + Sett.Product, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false,
            ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink })
         {
            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, Padding = new Padding(10) };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            panel.Controls.Add(new PictureBox { Image = ((Icon)resources.GetObject(Sett.Product + "64")).ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize });
            panel.Controls.Add(new Label { Text = Sett.Product + Environment.NewLine + "Version " + typeof(Sett).Assembly.GetName().Version, AutoSize = true });
            panel.Controls.Add(ok);
            about.Controls.Add(panel);
            about.AcceptButton = about.CancelButton = ok;
            about.ShowDialog(owned ? Form.ActiveForm : null);
         }
      }
      /// <summary> Lets a drag on the controls move the form. </summary>
      public static void SetMoveForm(Form form, Control[] controls)
      {
         Point start = Point.Empty;
         foreach (Control control in controls)
         {
            control.MouseDown += (sender, e) => { if (e.Button == MouseButtons.Left) start = e.Location; };
            control.MouseMove += (sender, e) => { if (e.Button == MouseButtons.Left) form.Location += new Size(e.X - start.X, e.Y - start.Y); };
         }
      }
      #endregion
   }

   /// <summary> Form set-up. </summary>
   public static class Forms
   {
      /// <summary> Runs the form's init, gives it the program's icon and, where given, its title. </summary>
      public static void Set(Form form, MethodInvoker init, string text)
      {
         init();
         form.Icon = Sett.Icon;
         if (Str.NotEmpty(text)) form.Text = text;
      }
   }
}
