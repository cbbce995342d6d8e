using System;
using System.IO;
using System.Windows.Forms;
using log4net.Appender;
using log4net.Config;
using Mono.Data.Sqlite;
using PMS.Client.DoorLock.BT;
using Xunit;

namespace PMS.Client.DoorLock.Tests
{
    /// <summary>
    /// CardRecordManager reads its settings once per process, so every test here keeps the
    /// default database settings: btLock56.db in the current directory.
    /// </summary>
    public class BTTests
    {
        private static readonly DateTime CheckIn = new DateTime(2026, 12, 13, 14, 0, 0);
        private static readonly DateTime CheckOut = new DateTime(2026, 12, 15, 12, 0, 0);

        private static BTDoorLock NewDoorLock()
        {
            BTSettingManager.GetInstance().StoreSetting(new BTSetting { HotelId = "8", HotelPwd = "123456" });
            return new BTDoorLock();
        }

        /// <summary>
        /// A database made from the schema, with lock 501 in room 0501, which already has card 4.
        /// </summary>
        private static void CreateDatabase()
        {
            File.Delete("btLock56.db");
            Query(File.ReadAllText("btLock56.sql") + "INSERT INTO btRoom VALUES ('0501', 501, 0); INSERT INTO btCard VALUES (7, 4, 0, '0501', 'Other', 'OTHER');");
        }

        private static string Query(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=btLock56.db"))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = sql;
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        [Fact]
        public void SettingsDialogShowsTheStoredSettingsAndOkStoresTheEditedOnes()
        {
            string[] names = { "portNum", "readerTypeNum", "cardTypeNum", "sectorNum", "blockNum", "hotelIdTxt", "hotelPwdTxt", "sqlServerNameTxt", "sqlServerIpTxt", "sqlServerUserTxt", "sqlServerPassTxt", "mdbFilePathTxt", "mdbPassTxt" };
            BTSettingManager.GetInstance().StoreSetting(new BTSetting { Port = 2, ReaderType = 3, CardType = 66, Sector = 6, Block = 1, HotelId = "id", HotelPwd = "pwd", SqlServerName = "name", SqlServerIp = "host", SqlServerUser = "user", SqlServerPass = "pass", MdbFilePath = "file", MdbPass = "mdb" });

            using (BTSettingForm form = new BTSettingForm())
            {
                form.Show();
                Assert.Equal("2 3 66 6 1 id pwd name host user pass file mdb", string.Join(" ", Array.ConvertAll(names, name => Dialogs.Find(form, name).Text)));
                foreach (string name in names)
                {
                    Dialogs.Find(form, name).Text = name.EndsWith("Num") ? "9" : name;
                }
                Assert.Equal("设置成功,请重新启动程序,让设置生效!", Dialogs.PressOk(form));
            }

            BTSetting setting = BTSettingManager.GetInstance().LoadSetting();
            Assert.Equal("9 9 9 9 9 hotelIdTxt hotelPwdTxt sqlServerNameTxt sqlServerIpTxt sqlServerUserTxt sqlServerPassTxt mdbFilePathTxt mdbPassTxt", string.Join(" ", setting.Port, setting.ReaderType, setting.CardType, setting.Sector, setting.Block, setting.HotelId, setting.HotelPwd, setting.SqlServerName, setting.SqlServerIp, setting.SqlServerUser, setting.SqlServerPass, setting.MdbFilePath, setting.MdbPass));
        }

        [Fact]
        public void SettingsDialogCancelStoresNothing()
        {
            BTSettingManager.GetInstance().StoreSetting(new BTSetting { HotelPwd = "pwd" });

            using (BTSettingForm form = new BTSettingForm())
            {
                form.Show();
                Dialogs.Find(form, "hotelPwdTxt").Text = "edited";
                ((Button)Dialogs.Find(form, "cancelBtn")).PerformClick();
                Assert.True(form.IsDisposed);
            }

            Assert.Equal("pwd", BTSettingManager.GetInstance().LoadSetting().HotelPwd);
        }

        [Fact]
        public void IssueCardNumbersANewRegistrationFromTheLockAndRecordsTheCard()
        {
            CreateDatabase();
            long cardNo;

            Assert.True(NewDoorLock().IssueCard("R1", "1", "5", "501", "Guest", CheckIn, CheckIn, CheckOut, CheckOut, out cardNo));

            // Lock 501, the next card id 5, sub card 0.
            Assert.Equal(50100500, cardNo);
            Assert.Equal("7 5 0 0501 Guest", Query("SELECT card_type || ' ' || card_no || ' ' || subcard_no || ' ' || room_code || ' ' || emp_name FROM btCard WHERE guest_memo = 'R1'"));
            Assert.Equal("1", Query("SELECT guest_count FROM btRoom"));
        }

        [Fact]
        public void IssueCardGivesAKnownRegistrationItsCardIdAndTheNextSubCard()
        {
            CreateDatabase();
            BTDoorLock doorLock = NewDoorLock();
            MemoryAppender log = new MemoryAppender();
            BasicConfigurator.Configure(log);
            long first, second;

            Assert.True(doorLock.IssueCard("R1", "1", "5", "501", "Guest", CheckIn, CheckIn, CheckOut, CheckOut, out first));
            Assert.True(doorLock.IssueCard("R1", "1", "5", "501", "Guest", CheckIn, CheckIn, CheckOut, CheckOut, out second));

            Assert.Equal(50100501, second);
            Assert.Equal("2", Query("SELECT guest_count FROM btRoom"));
            // Every lookup found its columns; CardRecordManager logs each failed query.
            Assert.Empty(log.GetEvents());
            log.Close();
        }

        [Fact]
        public void ReadCardGivesTheIssuedNumberAndFailsWithAnotherHotelPassword()
        {
            CreateDatabase();
            long cardNo, readNo = 0;
            Assert.True(NewDoorLock().IssueCard(null, "1", "5", "501", "Guest", CheckIn, CheckIn, CheckOut, CheckOut, out cardNo));

            Assert.True(NewDoorLock().ReadCard(out readNo));
            Assert.Equal(cardNo, readNo);

            BTSettingManager.GetInstance().StoreSetting(new BTSetting { HotelId = "8", HotelPwd = "654321" });
            BTDoorLock otherHotel = new BTDoorLock();
            Assert.Equal("酒店号码或酒店密码错误", Dialogs.Answer(() => Assert.False(otherHotel.ReadCard(out readNo))));
        }

        [Fact]
        public void IssueCardWritesNoCardWhenTheCardLookupsFail()
        {
            BTDoorLock doorLock = NewDoorLock();
            File.Delete("btLock56.db");
            File.Delete("btLock56.card");
            long cardNo;

            // No tables: the card record lookup fails. No btRoom: the max card query fails.
            Assert.ThrowsAny<Exception>(() => doorLock.IssueCard(null, "1", "5", "501", "Guest", CheckIn, CheckIn, CheckOut, CheckOut, out cardNo));
            Query(File.ReadAllText("btLock56.sql") + "DROP TABLE btRoom;");
            Assert.ThrowsAny<Exception>(() => doorLock.IssueCard(null, "1", "5", "501", "Guest", CheckIn, CheckIn, CheckOut, CheckOut, out cardNo));

            // Read before any settings are saved: the defaults, and no card.
            File.Delete("doorlock_bt_setting.xml");
            Assert.Equal("操作不成功", Dialogs.Answer(() => Assert.False(new BTDoorLock().ReadCard(out cardNo))));
        }

        [Fact]
        public void IssueCardFailsAndKeepsNoPartOfARecordThatCannotBeWritten()
        {
            File.Delete("btLock56.db");
            // A room that takes one guest: the second card's guest count breaks the constraint.
            Query(File.ReadAllText("btLock56.sql").Replace("guest_count INT", "guest_count INT CHECK (guest_count <= 1)") + "INSERT INTO btRoom VALUES ('0501', 501, 0);");
            BTDoorLock doorLock = NewDoorLock();
            long cardNo;

            Assert.True(doorLock.IssueCard("R1", "1", "5", "501", "Guest", CheckIn, CheckIn, CheckOut, CheckOut, out cardNo));
            Assert.ThrowsAny<Exception>(() => doorLock.IssueCard("R1", "1", "5", "501", "Guest", CheckIn, CheckIn, CheckOut, CheckOut, out cardNo));

            Assert.Equal("1", Query("SELECT count(*) FROM btCard"));
        }
    }
}
