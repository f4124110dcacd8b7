/*
 * Dialog that edits the name, serial port and address of a CDeviceInsulation in place: Load copies
 * the device's fields into the controls, and the OK click copies them back. Cancel closes with
 * DialogResult.Cancel and, having no handler, leaves the device as it was.
 */
using System;
using System.Windows.Forms;

namespace ModbusLinker
{
    public class ModifyInsulationSettingForm : Form
    {
        CDeviceInsulation m_Device;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private CellMonitor.IntTextBox Address;
        private System.Windows.Forms.Label label2;
        private CellMonitor.IntTextBox SerialPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox StringName;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        public ModifyInsulationSettingForm(CDeviceInsulation device)
        {
            m_Device = device;
            InitializeComponent();
        }

        /// <summary>
        /// Writes straight into the shared device object; nothing is sent to the module from here.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            m_Device.DeviceName = StringName.Text;
            m_Device.SerialPort = SerialPort.TextValue;
            m_Device.Address = Address.TextValue;
        }

        /// <summary>
        /// Runs before the form is first shown, replacing the designer's 0 defaults with the
        /// device's current values.
        /// </summary>
        private void ModifyInsulationSettingForm_Load(object sender, EventArgs e)
        {
            StringName.Text = m_Device.DeviceName;
            SerialPort.TextValue = m_Device.SerialPort;
            Address.TextValue = m_Device.Address;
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
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.Address = new CellMonitor.IntTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SerialPort = new CellMonitor.IntTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.StringName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(331, 71);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 41;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(331, 39);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 40;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // Address
            // 
            this.Address.Location = new System.Drawing.Point(132, 95);
            this.Address.Name = "Address";
            this.Address.Size = new System.Drawing.Size(161, 21);
            this.Address.TabIndex = 38;
            this.Address.Text = "0";
            this.Address.TextValue = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(73, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 37;
            this.label2.Text = "通讯地址";
            // 
            // SerialPort
            // 
            this.SerialPort.Location = new System.Drawing.Point(132, 68);
            this.SerialPort.Name = "SerialPort";
            this.SerialPort.Size = new System.Drawing.Size(161, 21);
            this.SerialPort.TabIndex = 39;
            this.SerialPort.Text = "0";
            this.SerialPort.TextValue = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(85, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 36;
            this.label6.Text = "串口号";
            // 
            // StringName
            // 
            this.StringName.Location = new System.Drawing.Point(132, 41);
            this.StringName.Name = "StringName";
            this.StringName.Size = new System.Drawing.Size(161, 21);
            this.StringName.TabIndex = 35;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 34;
            this.label1.Text = "绝缘监察模块名称";
            // 
            // ModifyInsulationSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 153);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.Address);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SerialPort);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.StringName);
            this.Controls.Add(this.label1);
            this.Name = "ModifyInsulationSettingForm";
            this.Text = "ModifyInsulationSettingForm";
            this.Load += new System.EventHandler(this.ModifyInsulationSettingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
