/*
 * Lets the user edit the lock settings. The constructor loads the stored setting, or a default one
 * if none is returned, and LoadData shows it in the controls. OK copies the controls back into
 * that same object with StoreData and saves it through the manager; Cancel closes without saving.
 * The program path can change only through the file dialog, because its text box is read-only.
 */
using System;
using System.Windows.Forms;

namespace PMS.Client.DoorLock.Locstar
{
    public partial class LocstarICSettingForm : Form
    {
        private LocstarICSetting setting;

        public LocstarICSettingForm()
        {
            InitializeComponent();

            setting = LocstarICSettingManager.GetInstance().LoadSetting();
            if (setting == null)
            {
                setting = new LocstarICSetting();
            }
            LoadData();
        }

        private void LoadData()
        {
            string portName = "";
            // A port outside 1 to 5 leaves the drop-down with no selection.
            switch (setting.Port)
            {
                case 1: portName = "COM1"; break;
                case 2: portName = "COM2"; break;
                case 3: portName = "COM3"; break;
                case 4: portName = "COM4"; break;
                case 5: portName = "COM5"; break;
            }
            portCmb.Text = portName;

            appFileTxt.Text = setting.AppFile;
        }

        public bool ValidateData()
        {
            // Accepts every input, so OK always stores and saves.
            return true;
        }

        private void StoreData()
        {
            int port = 0;
            // With no selection the text matches no case, and the port is stored as 0.
            switch (portCmb.Text)
            {
                case "COM1": port = 1; break;
                case "COM2": port = 2; break;
                case "COM3": port = 3; break;
                case "COM4": port = 4; break;
                case "COM5": port = 5; break;
            }
            setting.Port = port;

            setting.AppFile = appFileTxt.Text;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            if (ValidateData())
            {
                this.StoreData();
                LocstarICSettingManager.GetInstance().StoreSetting(setting);
                // LocstarICDoorLock reads the setting only when it is constructed.
                MessageBox.Show("设置成功,请重新启动程序,让设置生效!", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void appFileSelectBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.RestoreDirectory = true;
            openFile.Filter = "门锁程序文件(*.exe)|*.exe|所有文件(*.*)|*.*||";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                this.appFileTxt.Text = openFile.FileName;
            }
            openFile.Dispose();
        }
    }
}
