/*
 * Holds the persisted lock settings: the serial port number, defaulting to 1, and the full path of
 * the lock program file.
 */
using System;

namespace PMS.Client.DoorLock.Locstar
{
    [Serializable]
    public class LocstarICSetting
    {
        private int port = 1;
        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        private string appFile;
        public string AppFile
        {
            get { return appFile; }
            set { appFile = value; }
        }

        public string AppPath
        {
            get
            {
                // For "D:\lock\app.exe" this gives "D:\lock\"; a path with no backslash makes
                // Substring throw.
                int index = AppFile.LastIndexOf("\\");
                string appPath = AppFile.Substring(0, index) + "\\";
                return appPath;
            }
        }
    }
}
