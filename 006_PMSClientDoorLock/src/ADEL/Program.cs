/*
 * Enables visual styles and sets the default text rendering for Windows Forms in a
 * single-threaded-apartment entry point, then returns without opening a window.
 */
using System;
using System.Windows.Forms;

namespace PMS.Client.DoorLock.ADEL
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
        }
    }
}
