/*
 * Enables visual styles and GDI text rendering before any window exists, as WinForms requires,
 * then runs MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace R13IScreenBox
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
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
