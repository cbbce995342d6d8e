/*
 * Edits the BW door lock setting in a dialog. The constructor loads the stored setting or a
 * default, and LoadData shows the port, lock type and password. OK copies the controls back
 * through StoreData and saves the whole object. BWDoorLock reads the saved values only when it is
 * constructed, so the dialog asks for a restart.
 */
using System;
using System.Windows.Forms;

namespace PMS.Client.DoorLock.BW {
    public partial class BWSettingForm : Form {
        private BWSetting setting;

        public BWSettingForm() {
            InitializeComponent();

            setting = BWSettingManager.GetInstance().LoadSetting();

            if (setting == null) {
                setting = new BWSetting();
            }

            this.LoadData();
        }

        private void LoadData() {
            String portText = "";
            // A port value outside 0 to 6 leaves the text empty.
            switch (setting.Port) {
                case 0:
                    portText = "USB";
                    break;
                case 1:
                    portText = "COM1";
                    break;
                case 2:
                    portText = "COM2";
                    break;
                case 3:
                    portText = "COM3";
                    break;
                case 4:
                    portText = "COM4";
                    break;
                case 5:
                    portText = "COM5";
                    break;
                case 6:
                    portText = "COM6";
                    break;
            }

            this.portCmb.Text = portText;

            this.ictypeNameCmb.Text = setting.IctypeName;

            this.passwordTxt.Text = setting.Password;
        }

        public bool ValidateData() {
            return true;
        }

        private void StoreData() {
            int port = 0;
            // Text that matches no entry, such as an empty selection, falls back to port 0, which
            // means USB.
            switch (portCmb.Text) {
                case "USB":
                    port = 0;
                    break;
                case "COM1":
                    port = 1;
                    break;
                case "COM2":
                    port = 2;
                    break;
                case "COM3":
                    port = 3;
                    break;
                case "COM4":
                    port = 4;
                    break;
                case "COM5":
                    port = 5;
                    break;
                case "COM6":
                    port = 6;
                    break;
            }
            setting.Port = port;

            // An empty lock type name later maps to card type 0 through BWSetting.Ictype.
            setting.IctypeName = this.ictypeNameCmb.Text;

            setting.Password = this.passwordTxt.Text;
        }

        private void okBtn_Click(object sender, EventArgs e) {
            if (this.ValidateData()) {
                this.StoreData();

                // The saved object also includes the CurrentCardNo read when the form opened,
                // because the form never changes that field.
                BWSettingManager.GetInstance().StoreSetting(setting);

                MessageBox.Show("设置成功,请重新启动程序,让设置生效!", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.Close();
            }
        }

        /// <summary>
        /// Closes without saving, so any edits in the controls are discarded.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e) {
            this.Close();
        }

    }
}
