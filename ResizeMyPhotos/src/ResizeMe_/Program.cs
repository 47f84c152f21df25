using System;
using System.Windows.Forms;
using ResizeMyPhotos_;
using RMP_Utils;

namespace ResizeMe_
{
    public static class Program
    {
        /// <summary>
        /// The window that BatchResizer shows the overwrite question through; null in console mode.
        /// </summary>
        public static MainForm mainForm;

        [STAThread]
        public static void Main()
        {
            bool noGui;
            Utils.ExtractCommandLineArgs(out noGui);
            if (noGui)
            {
                new ConsoleResizer().Resize();
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            mainForm = new MainForm();
            Application.Run(mainForm);
        }
    }
}
