using System;
using System.Reflection;
using System.Windows.Forms;
using log4net.Config;

namespace PMS.Client.DoorLock.Host
{
    /// <summary>
    /// The PMS client's part, for trying a driver: loads the driver assembly and creates the class
    /// named on the command line, then shows it as a dialog (a settings form) or runs one card
    /// command between Init and EndSession.
    ///   DoorLockHost.exe assembly class
    ///   DoorLockHost.exe assembly class issue building floor room guest inDate inTime outDate outTime [registerId]
    ///   DoorLockHost.exe assembly class read|erase
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // The drivers' log4net output goes to the console.
            BasicConfigurator.Configure();

            object driver = Assembly.LoadFrom(args[0]).CreateInstance(args[1]);
            Form form = driver as Form;
            if (form != null)
            {
                form.ShowDialog();
                return 0;
            }

            IDoorLock doorLock = (IDoorLock)driver;
            if (!doorLock.Init())
            {
                Console.WriteLine("init failed");
                return 1;
            }

            long cardNo = 0;
            bool done;
            if (args[2] == "issue")
            {
                string registerId = args.Length > 11 ? args[11] : null;
                done = doorLock.IssueCard(registerId, args[3], args[4], args[5], args[6], DateTime.Parse(args[7]), DateTime.Parse(args[8]), DateTime.Parse(args[9]), DateTime.Parse(args[10]), out cardNo);
            }
            else if (args[2] == "read")
            {
                done = doorLock.ReadCard(out cardNo);
            }
            else
            {
                done = doorLock.EraseCard();
            }
            doorLock.EndSession();

            Console.WriteLine(!done ? args[2] + " failed" : args[2] == "erase" ? "card erased" : "card number " + cardNo);
            return done ? 0 : 1;
        }
    }
}
