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
            Application.Run(new FormApp(args.Length > 0 ? args[0] : string.Empty));
        }
    }
}
