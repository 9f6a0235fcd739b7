/*
 * Starts the WinForms message loop on an STA thread with frmSinamicFanTimer as the main window.
 */
using System;
using System.Windows.Forms;

using TwinCAT.Ads;


namespace AppSinamicFansRunTimeReset
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmSinamicFanTimer());
        }
    }
}
