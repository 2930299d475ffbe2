using System;
using System.Windows.Forms;

namespace Twinpl
{
    static class Program
    {
        /// <summary>
        /// The start of the program. MainForm_Shown reads the first command-line argument itself.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
