/*
 * Starts the Windows Forms message loop on an STA thread, with frmMain as the form whose closing
 * ends the application.
 */
using System;
using System.Windows.Forms;

namespace Diablo_III_Room_Number_Viewer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
