/*
 * Runs the settings form as the main window, on an STA thread as Windows Forms and its file dialog
 * require.
 */
using System;
using System.Windows.Forms;

namespace PMS.Client.DoorLock.Locstar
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
            Application.Run(new LocstarICSettingForm());
        }
    }
}
