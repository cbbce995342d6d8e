/*
 * Lets the user edit the port, password and card flag of the door lock setting, and saves them.
 * The constructor loads the saved setting, or uses defaults when none comes back, and copies it
 * into the controls. OK copies the controls back into the same object and stores it through
 * EliteICSettingManager. EliteICDoorLock reads its setting only when constructed, so saved values
 * reach it only in a new instance, as the OK message tells the user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PMS.Client.DoorLock.Elite
{
	/// <summary>
	///设置Form类
	/// </summary>
	public class EliteICSettingForm : Form
	{
		private IContainer components;
		private ComboBox portCmb;
		private Label label2;
		private GroupBox groupBox1;
		private Button okBtn;
		private Button cancelBtn;
		private TextBox passwordTxt;
		private Label label1;
		private TextBox cardflagTxt;
		private Label label3;

		private EliteICSetting setting;

		/// <summary>
		/// 释放所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && ( components != null ))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.portCmb = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.passwordTxt = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.cardflagTxt = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// portCmb
			// 
			this.portCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.portCmb.FormattingEnabled = true;
			this.portCmb.Items.AddRange(new object[] {
            "USB",
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6"});
			this.portCmb.Location = new System.Drawing.Point(111, 24);
			this.portCmb.Name = "portCmb";
			this.portCmb.Size = new System.Drawing.Size(131, 20);
			this.portCmb.TabIndex = 13;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(76, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 12);
			this.label2.TabIndex = 10;
			this.label2.Text = "串口";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cardflagTxt);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.passwordTxt);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.portCmb);
			this.groupBox1.Location = new System.Drawing.Point(24, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(293, 126);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			// 
			// passwordTxt
			// 
			this.passwordTxt.Location = new System.Drawing.Point(111, 65);
			this.passwordTxt.Name = "passwordTxt";
			this.passwordTxt.Size = new System.Drawing.Size(100, 21);
			this.passwordTxt.TabIndex = 16;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(52, 68);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 15;
			this.label1.Text = "系统密码";
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(160, 144);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new System.Drawing.Size(75, 23);
			this.okBtn.TabIndex = 17;
			this.okBtn.Text = "确 定";
			this.okBtn.UseVisualStyleBackColor = true;
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(241, 144);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(75, 23);
			this.cancelBtn.TabIndex = 18;
			this.cancelBtn.Text = "取 消";
			this.cancelBtn.UseVisualStyleBackColor = true;
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(52, 98);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 12);
			this.label3.TabIndex = 17;
			this.label3.Text = "卡标志";
			// 
			// cardflagTxt
			// 
			this.cardflagTxt.Location = new System.Drawing.Point(111, 92);
			this.cardflagTxt.Name = "cardflagTxt";
			this.cardflagTxt.Size = new System.Drawing.Size(100, 21);
			this.cardflagTxt.TabIndex = 18;
			// 
			// EliteICSettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(341, 189);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EliteICSettingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "爱莱特门锁接口设置";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 初始化
		/// </summary>
		public EliteICSettingForm()
		{
			// Must run before LoadData, which writes into the controls created here.
			InitializeComponent();
			setting = EliteICSettingManager.GetInstance().LoadSetting();
			if ( setting == null )
			{
				setting = new EliteICSetting();
			}

			LoadData();
		}

		/// <summary>
		/// 把设置加入窗口
		/// </summary>
		private void LoadData()
		{
			portCmb.Text = setting.PortName;
			passwordTxt.Text = setting.Password;
			cardflagTxt.Text = setting.Cardflag;
		}

		/// <summary>
		/// 校验窗口数据
		/// </summary>
		/// <returns></returns>
		public bool ValidateData()
		{
			// Always returns true, so okBtn_Click stores whatever the controls hold.
			return true;
		}

		/// <summary>
		/// 取得窗口数据
		/// </summary>
		private void StoreData()
		{
			// Only the three edited fields are copied; CurrentCardNo keeps the value loaded in the
			// constructor and is stored with them.
			setting.PortName = portCmb.Text;
			setting.Password = passwordTxt.Text;
			setting.Cardflag = cardflagTxt.Text;
		}

		/// <summary>
		///确定按钮点击事件处理
		///@param sender
		///@param e 参数
		///@return none
		///@throws none
		/// </summary>
		private void okBtn_Click(object sender, EventArgs e)
		{
			if ( ValidateData() )
			{
				StoreData();
				EliteICSettingManager.GetInstance().StoreSetting(setting);
				MessageBox.Show("设置成功,请重新启动程序,让设置生效!", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Close();
			}
		}

		/// <summary>
		///取消按钮点击事件处理
		///@param sender
		///@param e 参数
		///@return none
		///@throws none
		/// </summary>
		private void cancelBtn_Click(object sender, EventArgs e)
		{
			// Nothing is stored, so any edits made in the controls are dropped.
			Close();
		}
	}

}
