using System;

namespace PMS.Client.DoorLock.BW {
    /// <summary>
    /// Serializable so the whole setting, the card counter included, can be written by the setting
    /// manager.
    /// </summary>
    [Serializable]
	public class BWSetting {

		/// <summary>
		/// 0表示USB，1-6表示COM1至COM6
		/// </summary>
        private int port;

        private String ictypeName = "";

        private String password;

        /// <summary>
        /// Next card number to hand out, kept in the settings file so it survives restarts.
        /// </summary>
        private int currentCardNo;

        /// <summary>
        /// 0表示USB，1-6表示COM1至COM6
        /// </summary>
        public int Port {
            get { return port; }
            set { port = value; }
        }

		/// <summary>
        /// 锁的类型名称
		/// </summary>
        public String IctypeName {
            get { return ictypeName; }
            set { ictypeName = value; }
        }

        /// <summary>
        /// Maps the lock model name to the card type code passed to the native calls; an unknown
        /// or empty name, as in a new setting, gives 0. BW804TEMIC and BW504 share code 10.
        /// </summary>
        public int Ictype {
            get {
                if (ictypeName.Equals("BW801IC")) {
                    return 7;
                } else if (ictypeName.Equals("BW803M1")) {
                    return 30;
                } else if (ictypeName.Equals("BW804TEMIC")) {
                    return 10;
                } else if (ictypeName.Equals("BW504")) {
                    return 10;
                } else if (ictypeName.Equals("BW5020")) {
                    return 20;
                } else {
                    return 0;
                }

            }
        }

        /// <summary>
        /// 系统密码
        /// </summary>
        public String Password {
            get { return password; }
            set { password = value; }
        }

        public int CurrentCardNo {
            get { return currentCardNo; }
            set { currentCardNo = value; }
        }

    }


}
