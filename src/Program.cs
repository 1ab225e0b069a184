/*
 * Entry point that turns on visual styles and GDI text rendering before any window exists, then
 * runs MainWindow until it closes.
 */
using System;
using System.Windows.Forms;

namespace DMWinPE
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
