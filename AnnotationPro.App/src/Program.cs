using System;
using System.Windows.Forms;

namespace AnnotationPro.App
{
    static class Program
    {
        /// <summary>
        /// Opens the main window with the file named on the command line (.ant, .antx or .antw), or
        /// with a new annotation and audio when there is none. STA, as drag and drop needs it.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // A failed action is reported and the program goes on, as .NET does by default.
            Application.ThreadException += (sender, e) => AnnotationPro.Shared.Utils.Info(e.Exception.Message);
            Application.Run(new FormApp(args.Length > 0 ? args[0] : string.Empty));
        }
    }
}
