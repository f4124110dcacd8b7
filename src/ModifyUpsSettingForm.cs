/*
 * Dialog that edits a CDeviceUps in place: Load fills the six controls from the device, and the OK
 * click copies them back into DeviceName, SerialPort, Address, mVol, jcVol and fcVol. Both buttons
 * close the dialog through their DialogResult, and only OK changes the device.
 */
using System;
using System.Windows.Forms;

namespace ModbusLinker
{
    public class ModifyUpsSettingForm : Form
    {
        CDeviceUps m_Device;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private CellMonitor.IntTextBox Address;
        private System.Windows.Forms.Label label2;
        private CellMonitor.IntTextBox SerialPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox StringName;
        private System.Windows.Forms.Label label1;
        private CellMonitor.IntTextBox fcVol;
        private CellMonitor.IntTextBox jcVol;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private CellMonitor.IntTextBox mVol;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.IContainer components = null;

        public ModifyUpsSettingForm(CDeviceUps device)
        {
            m_Device = device;
            InitializeComponent();
        }

        /// <summary>
        /// Each TextValue is assigned to its int field as is; ranges are not checked here, and
        /// FormatSetting later casts each field to ushort.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            m_Device.DeviceName = StringName.Text;
            m_Device.SerialPort = SerialPort.TextValue;
            m_Device.Address = Address.TextValue;
            m_Device.mVol = mVol.TextValue;
            m_Device.jcVol = jcVol.TextValue;
            m_Device.fcVol = fcVol.TextValue;

        }

        /// <summary>
        /// Load runs before the first display, so the controls show the device's values instead of
        /// the designer's 0.
        /// </summary>
        private void ModifyUpsSettingForm_Load(object sender, EventArgs e)
        {
            StringName.Text = m_Device.DeviceName;
            SerialPort.TextValue = m_Device.SerialPort;
            Address.TextValue = m_Device.Address;
            mVol.TextValue = m_Device.mVol;
            jcVol.TextValue = m_Device.jcVol;
            fcVol.TextValue = m_Device.fcVol;
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Cancel needs no code: the button's DialogResult closes the dialog, and the device stays
        /// untouched.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.StringName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.Address = new CellMonitor.IntTextBox();
            this.SerialPort = new CellMonitor.IntTextBox();
            this.fcVol = new CellMonitor.IntTextBox();
            this.jcVol = new CellMonitor.IntTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.mVol = new CellMonitor.IntTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(125, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 27;
            this.label2.Text = "通讯地址";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(137, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 25;
            this.label6.Text = "串口号";
            // 
            // StringName
            // 
            this.StringName.Location = new System.Drawing.Point(202, 39);
            this.StringName.Name = "StringName";
            this.StringName.Size = new System.Drawing.Size(161, 21);
            this.StringName.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(65, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "充电机监测模块名称";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(288, 246);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 33;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(153, 246);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 32;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // Address
            // 
            this.Address.Location = new System.Drawing.Point(202, 93);
            this.Address.Name = "Address";
            this.Address.Size = new System.Drawing.Size(161, 21);
            this.Address.TabIndex = 28;
            this.Address.Text = "0";
            this.Address.TextValue = 0;
            // 
            // SerialPort
            // 
            this.SerialPort.Location = new System.Drawing.Point(202, 66);
            this.SerialPort.Name = "SerialPort";
            this.SerialPort.Size = new System.Drawing.Size(161, 21);
            this.SerialPort.TabIndex = 30;
            this.SerialPort.Text = "0";
            this.SerialPort.TextValue = 0;
            // 
            // fcVol
            // 
            this.fcVol.Location = new System.Drawing.Point(202, 188);
            this.fcVol.Name = "fcVol";
            this.fcVol.Size = new System.Drawing.Size(161, 21);
            this.fcVol.TabIndex = 53;
            this.fcVol.Text = "0";
            this.fcVol.TextValue = 0;
            // 
            // jcVol
            // 
            this.jcVol.Location = new System.Drawing.Point(202, 158);
            this.jcVol.Name = "jcVol";
            this.jcVol.Size = new System.Drawing.Size(161, 21);
            this.jcVol.TabIndex = 52;
            this.jcVol.Text = "0";
            this.jcVol.TextValue = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(113, 161);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 51;
            this.label5.Text = "均充电压/V";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(113, 191);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 50;
            this.label4.Text = "浮充电压/V";
            // 
            // mVol
            // 
            this.mVol.Location = new System.Drawing.Point(202, 125);
            this.mVol.Name = "mVol";
            this.mVol.Size = new System.Drawing.Size(161, 21);
            this.mVol.TabIndex = 49;
            this.mVol.Text = "0";
            this.mVol.TextValue = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(113, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 48;
            this.label3.Text = "母线电压/V";
            // 
            // ModifyUpsSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 294);
            this.Controls.Add(this.fcVol);
            this.Controls.Add(this.jcVol);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.mVol);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.Address);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SerialPort);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.StringName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ModifyUpsSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ModifyUpsSettingForm";
            this.Load += new System.EventHandler(this.ModifyUpsSettingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
