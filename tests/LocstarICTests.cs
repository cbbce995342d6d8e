/*
 * Checks the Locstar IC door lock: the settings dialog round trip, opening and closing the port,
 * issuing, reading and erasing a card, and how the card number pads and cuts its parts. The card
 * number is built from the call's building, floor and room and from the check-in time. A fixed
 * CheckIn therefore makes each expected number exact.
 */
using System;
using System.IO;
using PMS.Client.DoorLock.Locstar;
using Xunit;

namespace PMS.Client.DoorLock.Tests
{
    public class LocstarICTests
    {
        /// <summary>
        /// The minute 05 is cut to the ten minutes, so 14:05 enters the card number as 140.
        /// </summary>
        private static readonly DateTime CheckIn = new DateTime(2024, 3, 1, 14, 5, 0);

        private static LocstarICDoorLock NewDoorLock()
        {
            LocstarICSettingManager.GetInstance().StoreSetting(new LocstarICSetting { Port = 2, AppFile = @"C:\Lock\lock.exe" });
            return new LocstarICDoorLock();
        }

        [Fact]
        public void SettingsDialogShowsTheStoredSettingsAndOkStoresTheEditedPort()
        {
            LocstarICSettingManager.GetInstance().StoreSetting(new LocstarICSetting { Port = 2, AppFile = @"C:\Lock\lock.exe" });

            using (LocstarICSettingForm form = new LocstarICSettingForm())
            {
                form.Show();
                Assert.Equal(@"COM2 C:\Lock\lock.exe", Dialogs.Find(form, "portCmb").Text + " " + Dialogs.Find(form, "appFileTxt").Text);
                Dialogs.Find(form, "portCmb").Text = "COM5";
                Assert.Equal("设置成功,请重新启动程序,让设置生效!", Dialogs.PressOk(form));
            }

            LocstarICSetting setting = LocstarICSettingManager.GetInstance().LoadSetting();
            // Port 2 shows as COM2 and COM5 is stored as 5, the COM number itself, unlike the JSC
            // dialog.
            Assert.Equal(5, setting.Port);
            // The app file C:\Lock\lock.exe comes back as its folder, with the trailing backslash.
            Assert.Equal(@"C:\Lock\", setting.AppPath);
        }

        [Fact]
        public void SessionOpensAndClosesThePort()
        {
            LocstarICDoorLock doorLock = NewDoorLock();

            Assert.True(doorLock.Init());
            Assert.True(doorLock.EndSession());
        }

        [Fact]
        public void IssueCardReadCardAndEraseCard()
        {
            LocstarICDoorLock doorLock = NewDoorLock();
            long cardNo, readNo;

            // "1", building, floor and room in three digits each, then the check-in time to the ten minutes.
            Assert.True(doorLock.IssueCard(null, "1", "2", "305", "Guest", CheckIn, CheckIn, CheckIn.AddDays(2), CheckIn.AddDays(2), out cardNo));
            // Building 1 pads to 001, floor 2 to 002, and room 305 stays, after the leading 1.
            // Year, month and day follow in two digits each, then 140 for 14:05.
            Assert.Equal(1001002305240301140, cardNo);
            Assert.True(doorLock.ReadCard(out readNo));
            Assert.Equal(cardNo, readNo);

            Assert.True(doorLock.EraseCard());
            // After erasing, ReadCard must fail and show the message box whose text Dialogs.Answer
            // returns.
            Assert.Equal("无卡或系统路径不正确", Dialogs.Answer(() => Assert.False(doorLock.ReadCard(out readNo))));
        }

        [Fact]
        public void CardNumberPadsShortCodesAndCutsLongOnes()
        {
            long cardNo;

            Assert.True(NewDoorLock().IssueCard(null, "", "12", "3051", "Guest", CheckIn, CheckIn, CheckIn, CheckIn, out cardNo));

            // An empty building pads to 000 and floor 12 to 012, while room 3051 is cut to its
            // first three digits, 305.
            Assert.Equal(1000012305240301140, cardNo);
        }
    }
}
