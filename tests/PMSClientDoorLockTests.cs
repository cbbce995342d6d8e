/*
 * Checks pieces shared by the door lock drivers: the settings manager's store and load, a full
 * program run that must end by itself, and issuing, reading and erasing a card with the Locstar
 * RF3 lock.
 */
using System;
using System.Diagnostics;
using System.IO;
using PMS.Client.DoorLock.JSC;
using PMS.Client.DoorLock.Locstar;
using Xunit;

namespace PMS.Client.DoorLock.Tests
{
    public class PMSClientDoorLockTests
    {
        [Fact]
        public void SettingManagerStoresAndLoadsTheSettingAndGivesNullWithoutAFile()
        {
            File.Delete("doorlock_jsc_setting.xml");
            // With no file, LoadSetting gives null rather than a default setting.
            Assert.Null(JSCSettingManager.GetInstance().LoadSetting());

            JSCSettingManager.GetInstance().StoreSetting(new JSCSetting { Port = 2, DoorlockType = 3 });
            JSCSetting setting = JSCSettingManager.GetInstance().LoadSetting();

            Assert.Equal(2, setting.Port);
            Assert.Equal(3, setting.DoorlockType);
        }

        [Fact]
        public void AdelStartSetsUpWindowsFormsAndEnds()
        {
            // Runs PMSClientDoorLock.exe under mono and expects it to end on its own within 60
            // seconds with exit code 0.
            ProcessStartInfo start = new ProcessStartInfo("mono", "PMSClientDoorLock.exe");
            start.UseShellExecute = false;
            using (Process process = Process.Start(start))
            {
                Assert.True(process.WaitForExit(60000));
                Assert.Equal(0, process.ExitCode);
            }
        }

        [Fact]
        public void LocstarRF3IssuesReadsAndErasesACard()
        {
            LocstarRF3DoorLock doorLock = new LocstarRF3DoorLock();
            long cardNo, readNo = 0;

            // The number takes the date of checkInDate and the time of checkInTime.
            Assert.True(doorLock.IssueCard(null, "1", "12", "1203", "Guest", new DateTime(2024, 5, 6, 9, 0, 0), new DateTime(2000, 1, 1, 14, 30, 0), new DateTime(2024, 5, 8), new DateTime(2000, 1, 1, 12, 0, 0), out cardNo));
            // Room 1203 comes first, then the eight-digit date of checkInDate and 1430 from
            // checkInTime; building 1 and floor 12 do not appear.
            Assert.Equal(1203202405061430, cardNo);
            Assert.True(doorLock.ReadCard(out readNo));
            Assert.Equal(cardNo, readNo);

            Assert.True(doorLock.EraseCard());
            // After erasing, ReadCard must fail and show the message box.
            Assert.Equal("无卡", Dialogs.Answer(() => Assert.False(doorLock.ReadCard(out readNo))));
        }
    }
}
