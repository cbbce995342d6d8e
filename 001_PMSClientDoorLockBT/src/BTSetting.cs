/*
 * Holds the serializable settings for the card encoder and for the card database. Reader type,
 * card type, port, sector and block go to the native library, and the hotel ID and password are
 * written to cards. The remaining strings form the SQL Server or Access connection strings built
 * in CardRecordManager. A new instance carries the defaults used when no settings load.
 */
using System;

namespace PMS.Client.DoorLock.BT
{
    /// <summary>
    /// 设置对象
    /// </summary>
    [Serializable]
    public class BTSetting
    {
        /// <summary>
        /// Defaults: port 1, reader type 1, card type 65, sector 5; block stays 0.
        /// </summary>
        private int port = 1;
        private int readerType = 1;
        private int cardType = 65;
        private int sector = 5;
        private int block;
        private string hotelId = "";
        private string hotelPwd = "";

        /// <summary>
        /// Used as the SQL Server catalog name; the server address is SqlServerIp.
        /// </summary>
        private string sqlServerName = "btLock56";
        private string sqlServerIp = "";
        private string sqlServerUser = "sa";
        private string sqlServerPass = "";
        private string mdbFilePath = "";
        private string mdbPass = "";

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        public int ReaderType
        {
            get { return readerType; }
            set { readerType = value; }
        }

        public int CardType
        {
            get { return cardType; }
            set { cardType = value; }
        }

        public int Sector
        {
            get { return sector; }
            set { sector = value; }
        }

        public int Block
        {
            get { return block; }
            set { block = value; }
        }

        public string HotelId
        {
            get { return hotelId; }
            set { hotelId = value; }
        }

        public string HotelPwd
        {
            get { return hotelPwd; }
            set { hotelPwd = value; }
        }

        public bool IsUseMdb
        {
            // Any non-blank Access file path switches every CardRecordManager query to the Access
            // database; an empty or whitespace path selects SQL Server.
            get { return mdbFilePath.Trim().Length != 0; }
        }

        public string SqlServerName
        {
            get { return sqlServerName; }
            set { sqlServerName = value; }
        }

        public string SqlServerIp
        {
            get { return sqlServerIp; }
            set { sqlServerIp = value; }
        }

        public string SqlServerUser
        {
            get { return sqlServerUser; }
            set { sqlServerUser = value; }
        }

        public string SqlServerPass
        {
            get { return sqlServerPass; }
            set { sqlServerPass = value; }
        }

        public string MdbFilePath
        {
            get { return mdbFilePath; }
            set { mdbFilePath = value; }
        }

        public string MdbPass
        {
            get { return mdbPass; }
            set { mdbPass = value; }
        }
    }
}
