/*
 * Checks the BW door lock against its settings store: the settings dialog round trip, opening and
 * closing a session, issuing a card and reading it back over port 0 and port 1, the card counter's
 * start, step and wrap, and the message shown when no card is present. Most tests first store a
 * setting through the settings manager singleton and then build a fresh BWDoorLock. The assertions
 * expect the lock to take its port, password and counter from that stored setting.
 */
using System;
using System.IO;
using PMS.Client.DoorLock.BW;
using Xunit;

namespace PMS.Client.DoorLock.Tests
{
    public class BWTests
    {
        private static readonly DateTime Stay = new DateTime(2026, 12, 13, 14, 0, 0);

        /// <summary>
        /// ReadCard takes the card number at offset 35 of the key data, where it stands when
        /// password and room number are 14 characters together.
        /// </summary>
        private static BWDoorLock NewDoorLock(int port, int currentCardNo)
        {
            // Password 1234567890 has 10 characters and the room 0801 used by every BW test has 4,
            // the 14 that offset 35 needs.
            BWSettingManager.GetInstance().StoreSetting(new BWSetting { Port = port, IctypeName = "BW801IC", Password = "1234567890", CurrentCardNo = currentCardNo });
            return new BWDoorLock();
        }

        [Fact]
        public void SettingsDialogShowsTheStoredSettingsAndOkStoresTheEditedOnes()
        {
            BWSettingManager.GetInstance().StoreSetting(new BWSetting { Port = 3, IctypeName = "BW504", Password = "pwd" });

            using (BWSettingForm form = new BWSettingForm())
            {
                form.Show();
                Assert.Equal("COM3 BW504 pwd", Dialogs.Find(form, "portCmb").Text + " " + Dialogs.Find(form, "ictypeNameCmb").Text + " " + Dialogs.Find(form, "passwordTxt").Text);
                Dialogs.Find(form, "portCmb").Text = "USB";
                Dialogs.Find(form, "ictypeNameCmb").Text = "BW5020";
                Dialogs.Find(form, "passwordTxt").Text = "new";
                Assert.Equal("设置成功,请重新启动程序,让设置生效!", Dialogs.PressOk(form));
            }

            // After OK the text USB comes back as port 0 and BW5020 as Ictype 20, while the
            // password is kept as typed.
            BWSetting setting = BWSettingManager.GetInstance().LoadSetting();
            Assert.Equal(0, setting.Port);
            Assert.Equal(20, setting.Ictype);
            Assert.Equal("new", setting.Password);
        }

        [Fact]
        public void SessionOpensAndClosesTheComPort()
        {
            BWDoorLock doorLock = NewDoorLock(1, 0x100000);

            Assert.True(doorLock.Init());
            Assert.True(doorLock.EndSession());
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void IssueCardWritesTheCounterAndReadCardGivesItBack(int port)
        {
            BWDoorLock doorLock = NewDoorLock(port, 0x123456);
            long cardNo, readNo;

            Assert.True(doorLock.IssueCard(null, "1", "8", "0801", "Guest", Stay, Stay, Stay.AddDays(2), Stay.AddDays(2), out cardNo));
            Assert.Equal(0x123456, cardNo);
            // Issuing hands out the stored counter and saves it plus one: 0x123456 goes out,
            // 0x123457 is kept for the next card.
            Assert.Equal(0x123457, BWSettingManager.GetInstance().LoadSetting().CurrentCardNo);

            Assert.True(doorLock.ReadCard(out readNo));
            Assert.Equal(cardNo, readNo);
        }

        [Fact]
        public void ANewSettingIssuesCardZeroInSixHexDigits()
        {
            File.Delete("doorlock_bw_setting.xml");
            BWDoorLock doorLock = new BWDoorLock();
            long cardNo, readNo;

            Assert.True(doorLock.Init());
            Assert.True(doorLock.IssueCard(null, "1", "8", "0801", "Guest", Stay, Stay, Stay, Stay, out cardNo));
            Assert.Equal(0, cardNo);

            // A known password is stored before ReadCard, since its offset holds only for the 14
            // characters noted at NewDoorLock.
            doorLock = NewDoorLock(0, 0);
            Assert.True(doorLock.IssueCard(null, "1", "8", "0801", "Guest", Stay, Stay, Stay, Stay, out cardNo));
            Assert.True(doorLock.ReadCard(out readNo));
            Assert.Equal(0, readNo);
        }

        [Fact]
        public void CardCounterWrapsBackToTheFirstSixDigitNumber()
        {
            long cardNo;

            Assert.True(NewDoorLock(0, 15728623).IssueCard(null, "1", "8", "0801", "Guest", Stay, Stay, Stay, Stay, out cardNo));

            Assert.Equal(15728623, cardNo);
            // 15728623 is issued as is, but the saved counter goes back to 0x100000 rather than on
            // to 15728624.
            Assert.Equal(0x100000, BWSettingManager.GetInstance().LoadSetting().CurrentCardNo);
        }

        [Fact]
        public void ReadCardWithoutACardShowsNoCard()
        {
            BWDoorLock doorLock = NewDoorLock(0, 0x100000);
            // With bwusbapi.card gone ReadCard must fail and show a message box, whose text
            // Dialogs.Answer returns.
            File.Delete("bwusbapi.card");
            long cardNo = 1;

            Assert.Equal("无卡", Dialogs.Answer(() => Assert.False(doorLock.ReadCard(out cardNo))));
        }
    }
}
