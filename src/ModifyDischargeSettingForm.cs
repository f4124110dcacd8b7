/*
 * Edits a discharge device's name, serial port, address, end voltage, discharge time and current
 * in a fixed-size dialog. The constructor keeps the device, and Load copies its properties into
 * the text boxes. The OK click copies them back onto the same object, while Cancel only closes, so
 * the object keeps its old values. Both handlers dereference m_Device, so a null device throws as
 * soon as the form is shown.
 */
using System;
using System.Windows.Forms;

namespace ModbusLinker
{
    /// <summary>
    /// Dialog for editing a CDeviceDischarge's settings. OK and Cancel close it through their
    /// DialogResult values.
    /// </summary>
    public class ModifyDischargeSettingForm : Form
    {
        /// <summary>
        /// Set once by the constructor and read by both handlers; the form never replaces it.
        /// </summary>
        CDeviceDischarge m_Device;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox StringName;
        private System.Windows.Forms.Label label2;
        private CellMonitor.IntTextBox SerialPort;
        private System.Windows.Forms.Label label3;
        private CellMonitor.IntTextBox Address;
        private System.Windows.Forms.Label label4;
        private CellMonitor.DoubleTextBox EndVol;
        private System.Windows.Forms.Label label5;
        private CellMonitor.IntTextBox DisTime;
        private System.Windows.Forms.Label label6;
        private CellMonitor.DoubleTextBox DisCurrent;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The device is edited in place, so OK changes the caller's object before it is written.
        /// </summary>
        public ModifyDischargeSettingForm(CDeviceDischarge device)
        {
            m_Device = device;
            InitializeComponent();
        }

        /// <summary>
        /// Copies every field back without range checks.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The six writes run in sequence, so if reading any TextValue throws, the properties
            // already written keep their new values.
            m_Device.DeviceName = StringName.Text;
            m_Device.SerialPort = SerialPort.TextValue;
            m_Device.Address = Address.TextValue;
            m_Device.EndVol = EndVol.TextValue;
            m_Device.DisTime = DisTime.TextValue;
            m_Device.DisCurrent = DisCurrent.TextValue;
        }

        /// <summary>
        /// Fills the controls from the device when the dialog opens.
        /// </summary>
        private void ModifyDischargeSettingForm_Load(object sender, EventArgs e)
        {
            // Runs once, on first display, so later changes made to the device elsewhere are not
            // shown while the dialog is open.
            StringName.Text = m_Device.DeviceName;
            SerialPort.TextValue = m_Device.SerialPort;
            Address.TextValue = m_Device.Address;
            EndVol.TextValue = m_Device.EndVol;
            DisTime.TextValue = m_Device.DisTime;
            DisCurrent.TextValue = m_Device.DisCurrent;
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

        /// <summary>
        /// Builds one column of labels and boxes, tabbed in TabIndex order from 0 to 13. Layout
        /// stays suspended until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.StringName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SerialPort = new CellMonitor.IntTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Address = new CellMonitor.IntTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.EndVol = new CellMonitor.DoubleTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.DisTime = new CellMonitor.IntTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DisCurrent = new CellMonitor.DoubleTextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "放电装置名称";
            // 
            // StringName
            // 
            this.StringName.Location = new System.Drawing.Point(110, 12);
            this.StringName.Name = "StringName";
            this.StringName.Size = new System.Drawing.Size(161, 21);
            this.StringName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "串口号";
            // 
            // SerialPort
            // 
            this.SerialPort.Location = new System.Drawing.Point(110, 39);
            this.SerialPort.Name = "SerialPort";
            this.SerialPort.Size = new System.Drawing.Size(161, 21);
            this.SerialPort.TabIndex = 3;
            this.SerialPort.Text = "0";
            this.SerialPort.TextValue = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "通讯地址";
            // 
            // Address
            // 
            this.Address.Location = new System.Drawing.Point(110, 66);
            this.Address.Name = "Address";
            this.Address.Size = new System.Drawing.Size(161, 21);
            this.Address.TabIndex = 5;
            this.Address.Text = "0";
            this.Address.TextValue = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "终止放电电压/V";
            // 
            // EndVol
            // 
            this.EndVol.Location = new System.Drawing.Point(110, 93);
            this.EndVol.Name = "EndVol";
            this.EndVol.Size = new System.Drawing.Size(161, 21);
            this.EndVol.TabIndex = 7;
            this.EndVol.Text = "0";
            this.EndVol.TextValue = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "放电时间/分";
            // 
            // DisTime
            // 
            this.DisTime.Location = new System.Drawing.Point(110, 120);
            this.DisTime.Name = "DisTime";
            this.DisTime.Size = new System.Drawing.Size(161, 21);
            this.DisTime.TabIndex = 9;
            this.DisTime.Text = "0";
            this.DisTime.TextValue = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "放电电流/A";
            // 
            // DisCurrent
            // 
            this.DisCurrent.Location = new System.Drawing.Point(110, 147);
            this.DisCurrent.Name = "DisCurrent";
            this.DisCurrent.Size = new System.Drawing.Size(161, 21);
            this.DisCurrent.TabIndex = 11;
            this.DisCurrent.Text = "0";
            this.DisCurrent.TextValue = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(60, 182);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(175, 182);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "取消";
            // 
            // ModifyDischargeSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 218);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.StringName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SerialPort);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Address);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.EndVol);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.DisTime);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.DisCurrent);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ModifyDischargeSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "放电装置定值";
            this.Load += new System.EventHandler(this.ModifyDischargeSettingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
