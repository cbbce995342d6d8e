/*
 * Runs the door lock settings dialog as a standalone Windows Forms application on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace PMS.Client.DoorLock.BW {
    static class Program {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BWSettingForm());
        }
    }
}
