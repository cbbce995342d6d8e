using System;
using System.Windows.Forms;

namespace PMS.Client.DoorLock.BT
{
    public partial class BTSettingForm : Form
    {
        private BTSetting setting;

        public BTSettingForm()
        {
            InitializeComponent();

            // A missing settings file gives a default BTSetting, so the dialog still opens.
            setting = BTSettingManager.GetInstance().LoadSetting();
            if (setting == null)
            {
                setting = new BTSetting();
            }

            this.LoadData();
        }

        private void LoadData()
        {
            portNum.Value = setting.Port;
            readerTypeNum.Value = setting.ReaderType;
            cardTypeNum.Value = setting.CardType;
            sectorNum.Value = setting.Sector;
            blockNum.Value = setting.Block;
            hotelIdTxt.Text = setting.HotelId;
            hotelPwdTxt.Text = setting.HotelPwd;
            sqlServerNameTxt.Text = setting.SqlServerName;
            sqlServerIpTxt.Text = setting.SqlServerIp;
            sqlServerUserTxt.Text = setting.SqlServerUser;
            sqlServerPassTxt.Text = setting.SqlServerPass;
            mdbFilePathTxt.Text = setting.MdbFilePath;
            mdbPassTxt.Text = setting.MdbPass;
        }

        public bool ValidateData()
        {
            return true;
        }

        private void StoreData()
        {
            setting.Port = (int)portNum.Value;
            setting.ReaderType = (int)readerTypeNum.Value;
            setting.CardType = (int)cardTypeNum.Value;
            setting.Sector = (int)sectorNum.Value;
            setting.Block = (int)blockNum.Value;
            setting.HotelId = hotelIdTxt.Text;
            setting.HotelPwd = hotelPwdTxt.Text;
            setting.SqlServerName = sqlServerNameTxt.Text;
            setting.SqlServerIp = sqlServerIpTxt.Text;
            setting.SqlServerUser = sqlServerUserTxt.Text;
            setting.SqlServerPass = sqlServerPassTxt.Text;
            setting.MdbFilePath = mdbFilePathTxt.Text;
            setting.MdbPass = mdbPassTxt.Text;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            if (this.ValidateData())
            {
                this.StoreData();

                BTSettingManager.GetInstance().StoreSetting(setting);

                // BTDoorLock and CardRecordManager read the settings once, so they take effect
                // after a restart.
                MessageBox.Show("设置成功,请重新启动程序,让设置生效!", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.Close();
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
