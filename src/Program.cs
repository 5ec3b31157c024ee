/*
 * Starts the application. It sets the WinForms rendering defaults, calls Global_Var.Copy_App_Data,
 * creates the shared message dictionary and P-h diagram in Global_Var, and then runs the main form
 * until it closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OBVIZA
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
            // This call has to come before any window is created, otherwise WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Global_Var.Copy_App_Data();
            Global_Var.Msg_Dict = new Dictionary<string, string>();
            Global_Var.ph_Diagram = new PH_Diagram();
            Application.Run(new frmMain());
        }
    }
}
