/*
 * Declares the exports of the native ICDLL.dll; LocstarICDoorLock treats an int result as success
 * only when it is 0, and string arguments are marshalled as ANSI by default.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace PMS.Client.DoorLock.Locstar
{
    public class LocstarICDoorLockDllImpl
    {
        [DllImport("ICDLL.dll")]
        public static extern int OpenPort(int port, string appPath);

        [DllImport("ICDLL.dll")]
        public static extern int IssueCard(string cData, int cLoss);

        /// <summary>
        /// The card data is written into cData, a buffer of the caller's.
        /// </summary>
        [DllImport("ICDLL.dll")]
        public static extern int ReadCard(StringBuilder cData, ref int number);

        [DllImport("ICDLL.dll")]
        public static extern int CancelCard();

        [DllImport("ICDLL.dll")]
        public static extern void ClosePort();

        [DllImport("ICDLL.dll")]
        public static extern void _beep();
    }
}
