/*
 * Runs the installer's main window in a message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace PackageInstaller
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
