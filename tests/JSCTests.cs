/*
 * Checks the JSC door lock: the settings dialog round trip, a card issued and then read back, the
 * same with no saved settings, and the message when no card is present. Unlike the BW and Elite
 * tests, the card number comes from the encoder. So these tests only compare what IssueCard gives
 * with what ReadCard returns.
 */
using System;
using System.IO;
using PMS.Client.DoorLock.JSC;
using Xunit;

namespace PMS.Client.DoorLock.Tests
{
    public class JSCTests
    {
        private static readonly DateTime Stay = new DateTime(2026, 12, 13, 14, 0, 0);

        private static JSCDoorLock NewDoorLock()
        {
            JSCSettingManager.GetInstance().StoreSetting(new JSCSetting { Port = 1, DoorlockType = 2 });
            return new JSCDoorLock();
        }

        [Fact]
        public void SettingsDialogShowsTheStoredSettingsAndOkStoresTheEditedOnes()
        {
            JSCSettingManager.GetInstance().StoreSetting(new JSCSetting { Port = 1, DoorlockType = 2 });

            using (JSCSettingForm form = new JSCSettingForm())
            {
                form.Show();
                // Port 1 shows as COM2, so the stored port is one less than the COM number;
                // DoorlockType 2 selects the reader name checked here.
                Assert.Equal("COM2 ORMON电动磁卡读写器", Dialogs.Find(form, "portCmb").Text + " " + Dialogs.Find(form, "doorlockTypeCmb").Text);
                Dialogs.Find(form, "portCmb").Text = "COM4";
                Dialogs.Find(form, "doorlockTypeCmb").Text = "明华澳汉通用读写器";
                Assert.Equal("设置成功,请重新启动程序,让设置生效!", Dialogs.PressOk(form));
            }

            JSCSetting setting = JSCSettingManager.GetInstance().LoadSetting();
            // COM4 is stored back as 3, and the other reader name as type 3.
            Assert.Equal(3, setting.Port);
            Assert.Equal(3, setting.DoorlockType);
        }

        [Fact]
        public void IssueCardGivesTheEncodersNumberAndReadCardGivesItBack()
        {
            JSCDoorLock doorLock = NewDoorLock();
            long cardNo, readNo;

            Assert.True(doorLock.IssueCard(null, "1", "8", "801", "Guest", Stay, Stay, Stay.AddDays(2), Stay.AddDays(2), out cardNo));
            Assert.True(doorLock.ReadCard(out readNo));

            Assert.Equal(cardNo, readNo);
        }

        [Fact]
        public void IssueCardAndReadCardWorkBeforeAnySettingsAreSaved()
        {
            File.Delete("doorlock_jsc_setting.xml");
            JSCDoorLock doorLock = new JSCDoorLock();
            long cardNo, readNo;

            // Without a setting file the lock must still issue and read a card, here without Init
            // being called first.
            Assert.True(doorLock.IssueCard(null, "1", "8", "801", "Guest", Stay, Stay, Stay.AddDays(2), Stay.AddDays(2), out cardNo));
            Assert.True(doorLock.ReadCard(out readNo));
            Assert.Equal(cardNo, readNo);
        }

        [Fact]
        public void ReadCardWithoutACardShowsNoCard()
        {
            JSCDoorLock doorLock = NewDoorLock();
            // Deleting JscLockIo.card leaves no card, so ReadCard must fail and show the message
            // box.
            File.Delete("JscLockIo.card");
            long cardNo;

            Assert.Equal("无卡", Dialogs.Answer(() => Assert.False(doorLock.ReadCard(out cardNo))));
        }
    }
}
