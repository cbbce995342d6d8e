namespace PMS.Client.DoorLock.Locstar
{
    public partial class LocstarICSettingForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.portCmb = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.appFileTxt = new System.Windows.Forms.TextBox();
            this.appFileSelectBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // portCmb
            // 
            this.portCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.portCmb.FormattingEnabled = true;
            this.portCmb.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5"});
            this.portCmb.Location = new System.Drawing.Point(93, 20);
            this.portCmb.Name = "portCmb";
            this.portCmb.Size = new System.Drawing.Size(131, 20);
            this.portCmb.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "发卡机串口";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.appFileTxt);
            this.groupBox1.Controls.Add(this.appFileSelectBtn);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.portCmb);
            this.groupBox1.Location = new System.Drawing.Point(24, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(341, 98);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // appFileTxt
            // 
            this.appFileTxt.Location = new System.Drawing.Point(93, 57);
            this.appFileTxt.Name = "appFileTxt";
            this.appFileTxt.ReadOnly = true;
            this.appFileTxt.Size = new System.Drawing.Size(187, 21);
            this.appFileTxt.TabIndex = 16;
            // 
            // appFileSelectBtn
            // 
            this.appFileSelectBtn.Location = new System.Drawing.Point(286, 57);
            this.appFileSelectBtn.Name = "appFileSelectBtn";
            this.appFileSelectBtn.Size = new System.Drawing.Size(39, 23);
            this.appFileSelectBtn.TabIndex = 15;
            this.appFileSelectBtn.Text = "选择";
            this.appFileSelectBtn.UseVisualStyleBackColor = true;
            this.appFileSelectBtn.Click += new System.EventHandler(this.appFileSelectBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "门锁程序文件";
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(198, 116);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 17;
            this.okBtn.Text = "确 定";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(279, 116);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 18;
            this.cancelBtn.Text = "取 消";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // LocstarICSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 151);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LocstarICSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "创佳门锁(IC)接口设置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox portCmb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.TextBox appFileTxt;
        private System.Windows.Forms.Button appFileSelectBtn;
        private System.Windows.Forms.Label label1;
    }
}
