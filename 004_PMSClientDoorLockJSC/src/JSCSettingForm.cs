/*
 * Edits the reader type and serial port stored in a JSCSetting. The constructor loads the saved
 * setting, or a new one, and LoadData shows its indices as combo box texts. On OK, StoreData turns
 * the texts back into indices and the manager writes the object out. Running door lock objects
 * keep the setting they loaded, which is why the confirmation asks for a restart.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace PMS.Client.DoorLock.JSC
{
    public class JSCSettingForm : Form
    {
        private JSCSetting setting;

        public JSCSettingForm()
        {
            // The controls must exist before LoadData sets their text.
            InitializeComponent();
            setting = JSCSettingManager.GetInstance().LoadSetting();
            if (setting == null)
            {
                setting = new JSCSetting();
            }
            LoadData();
        }

        /// <summary>
        /// 填充数据
        /// </summary>
        private void LoadData()
        {
            // These strings must match the designer's item texts exactly, since setting Text on a
            // DropDownList picks the item by its text.
            string portValue = "";
            int port = setting.Port;
            switch (port)
            {
                case 0: portValue = "COM1"; break;
                case 1: portValue = "COM2"; break;
                case 2: portValue = "COM3"; break;
                case 3: portValue = "COM4"; break;
            }
            portCmb.Text = portValue;

            string doorlockTypeValue = "";
            int doorlockType = setting.DoorlockType;
            switch (doorlockType)
            {
                case 0: doorlockTypeValue = "三磁道读写器"; break;
                case 1: doorlockTypeValue = "航天金卡通用读卡器"; break;
                case 2: doorlockTypeValue = "ORMON电动磁卡读写器"; break;
                case 3: doorlockTypeValue = "明华澳汉通用读写器"; break;
            }
            doorlockTypeCmb.Text = doorlockTypeValue;
        }

        /// <summary>
        /// 校验数据
        /// </summary>
        /// <returns>是否成功</returns>
        public bool ValidateData()
        {
            // It returns true in every case, so OK always saves.
            return true;
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        private void StoreData()
        {
            // With no port chosen, the text matches no case and 0 (COM1) is stored.
            int portValue = 0;
            switch (portCmb.Text)
            {
                case "COM1": portValue = 0; break;
                case "COM2": portValue = 1; break;
                case "COM3": portValue = 2; break;
                case "COM4": portValue = 3; break;
            }
            setting.Port = portValue;

            // Unlike the port, a missing reader choice stores -1, which JSCDoorLock passes on
            // unchanged as nReaderType.
            int doorlockTypeValue = -1;
            switch (doorlockTypeCmb.Text)
            {
                case "三磁道读写器": doorlockTypeValue = 0; break;
                case "航天金卡通用读卡器": doorlockTypeValue = 1; break;
                case "ORMON电动磁卡读写器": doorlockTypeValue = 2; break;
                case "明华澳汉通用读写器": doorlockTypeValue = 3; break;
            }
            setting.DoorlockType = doorlockTypeValue;
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender">发送者对象</param>
        /// <param name="e">事件参数</param>
        private void okBtn_Click(object sender, EventArgs e)
        {
            if (ValidateData() == true)
            {
                // The combo values must be copied into setting before it is written; otherwise the
                // file would get the values loaded when the form opened.
                StoreData();
                JSCSettingManager.GetInstance().StoreSetting(setting);
                MessageBox.Show("设置成功,请重新启动程序,让设置生效!", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender">发送者对象</param>
        /// <param name="e">事件参数</param>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Closing without StoreData leaves the saved file as it was, and the in-memory setting
            // was never changed.
            Close();
        }

        #region Windows 窗体设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.doorlockTypeCmb = new System.Windows.Forms.ComboBox();
            this.portCmb = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // doorlockTypeCmb
            // 
            this.doorlockTypeCmb.AllowDrop = true;
            this.doorlockTypeCmb.BackColor = System.Drawing.SystemColors.Window;
            this.doorlockTypeCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.doorlockTypeCmb.FormattingEnabled = true;
            this.doorlockTypeCmb.Items.AddRange(new object[] {
            "三磁道读写器",
            "航天金卡通用读卡器",
            "ORMON电动磁卡读写器",
            "明华澳汉通用读写器"});
            this.doorlockTypeCmb.Location = new System.Drawing.Point(86, 35);
            this.doorlockTypeCmb.Name = "doorlockTypeCmb";
            this.doorlockTypeCmb.Size = new System.Drawing.Size(176, 20);
            this.doorlockTypeCmb.TabIndex = 14;
            // 
            // portCmb
            // 
            this.portCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.portCmb.FormattingEnabled = true;
            this.portCmb.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4"});
            this.portCmb.Location = new System.Drawing.Point(86, 64);
            this.portCmb.Name = "portCmb";
            this.portCmb.Size = new System.Drawing.Size(131, 20);
            this.portCmb.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "门锁类型";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "使用串口";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.doorlockTypeCmb);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.portCmb);
            this.groupBox1.Location = new System.Drawing.Point(24, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(293, 110);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(161, 138);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 17;
            this.okBtn.Text = "确 定";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(242, 138);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 18;
            this.cancelBtn.Text = "取 消";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // JSCSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 173);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JSCSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "盾牌智能卡门锁接口设置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components;
        private ComboBox doorlockTypeCmb;
        private ComboBox portCmb;
        private Label label3;
        private Label label2;
        private GroupBox groupBox1;
        private Button okBtn;
        private Button cancelBtn;


        #endregion
    }
}
