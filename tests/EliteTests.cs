/*
 * Checks the Elite IC door lock: the settings dialog round trip, opening and closing the encoder,
 * issuing, reading and erasing a card, a first card issued with no saved settings, the serial's
 * wrap, and the message when the encoder holds no card. The card number the tests expect is the
 * serial times one million plus the six-digit room. The serial is the stored counter plus one, and
 * it is saved back as the new counter.
 */
using System;
using System.IO;
using PMS.Client.DoorLock.Elite;
using Xunit;

namespace PMS.Client.DoorLock.Tests
{
    public class EliteTests
    {
        private static readonly DateTime Stay = new DateTime(2026, 12, 13, 14, 0, 0);

        /// <summary>
        /// ReadCard takes the card number at offset 12 of the card data, where serial and room
        /// stand with an 8-character password and a 6-digit room.
        /// </summary>
        private static EliteICDoorLock NewDoorLock(int currentCardNo)
        {
            EliteICSettingManager.GetInstance().StoreSetting(new EliteICSetting { Password = "12345678", CurrentCardNo = currentCardNo });
            return new EliteICDoorLock();
        }

        [Fact]
        public void SettingsDialogShowsTheStoredSettingsAndOkStoresTheEditedOnes()
        {
            EliteICSettingManager.GetInstance().StoreSetting(new EliteICSetting { PortName = "COM2", Password = "pwd", Cardflag = "11" });

            using (EliteICSettingForm form = new EliteICSettingForm())
            {
                form.Show();
                Assert.Equal("COM2 pwd 11", Dialogs.Find(form, "portCmb").Text + " " + Dialogs.Find(form, "passwordTxt").Text + " " + Dialogs.Find(form, "cardflagTxt").Text);
                Dialogs.Find(form, "portCmb").Text = "USB";
                Dialogs.Find(form, "passwordTxt").Text = "new";
                Dialogs.Find(form, "cardflagTxt").Text = "12";
                Assert.Equal("设置成功,请重新启动程序,让设置生效!", Dialogs.PressOk(form));
            }

            EliteICSetting setting = EliteICSettingManager.GetInstance().LoadSetting();
            // Unlike the BW dialog, USB is kept here as port name text rather than turned into a
            // number.
            Assert.Equal("USB new 12", setting.PortName + " " + setting.Password + " " + setting.Cardflag);
        }

        [Fact]
        public void SessionOpensAndClosesTheEncoder()
        {
            EliteICDoorLock doorLock = NewDoorLock(0);

            Assert.True(doorLock.Init());
            Assert.True(doorLock.EndSession());
        }

        [Fact]
        public void IssueCardReadCardAndEraseCard()
        {
            EliteICDoorLock doorLock = NewDoorLock(41);
            long cardNo, readNo;

            // The serial 42, padded to six digits, then the room.
            Assert.True(doorLock.IssueCard(null, "1", "8", "080512", "Guest", Stay, Stay, Stay.AddDays(2), Stay.AddDays(2), out cardNo));
            Assert.Equal(42080512, cardNo);
            // The counter keeps the serial just issued, not the next one: 41 goes in, 42 is issued
            // and saved.
            Assert.Equal(42, EliteICSettingManager.GetInstance().LoadSetting().CurrentCardNo);
            Assert.True(doorLock.ReadCard(out readNo));
            Assert.Equal(cardNo, readNo);

            // An erased card still reads successfully, but it reads as number 0.
            Assert.True(doorLock.EraseCard());
            Assert.True(doorLock.ReadCard(out readNo));
            Assert.Equal(0, readNo);
        }

        [Fact]
        public void SessionAndIssueCardWorkBeforeAnySettingsAreSaved()
        {
            File.Delete("doorlock_elite_ic_setting.xml");
            EliteICDoorLock doorLock = new EliteICDoorLock();
            long cardNo;

            Assert.True(doorLock.Init());
            Assert.True(doorLock.IssueCard(null, "1", "8", "080512", "Guest", Stay, Stay, Stay, Stay, out cardNo));
            // With no setting file the counter starts at 0, so the first serial is 1: 1 * 1000000
            // + 80512 = 1080512.
            Assert.Equal(1080512, cardNo);
            Assert.True(doorLock.EndSession());
        }

        [Fact]
        public void SerialWrapsToZero()
        {
            long cardNo;

            Assert.True(NewDoorLock(499998).IssueCard(null, "1", "8", "080512", "Guest", Stay, Stay, Stay, Stay, out cardNo));

            // From 499998 the next serial would be 499999, yet the test expects serial 0, leaving
            // only the room, 80512, and 0 saved as the counter.
            Assert.Equal(80512, cardNo);
            Assert.Equal(0, EliteICSettingManager.GetInstance().LoadSetting().CurrentCardNo);
        }

        [Fact]
        public void ReadCardWithoutACardShowsNoCardInTheEncoder()
        {
            EliteICDoorLock doorLock = NewDoorLock(0);
            // Deleting elic_32.card leaves the encoder empty, so ReadCard must fail and show the
            // message box whose text Dialogs.Answer returns.
            File.Delete("elic_32.card");
            long cardNo;

            Assert.Equal("发卡机中无卡", Dialogs.Answer(() => Assert.False(doorLock.ReadCard(out cardNo))));
        }
    }
}
