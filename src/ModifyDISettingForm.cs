/*
 * A dialog for editing one CDeviceDI's module name, serial port, address and sixteen channel
 * names. On Load it copies the device's current values into the text boxes, and the OK button's
 * click copies every box back into the same object. Cancel has no handler, so cancelling leaves
 * the device unchanged. The form neither writes the settings file nor reopens the device, so the
 * edits stay in memory until WriteSettingFile or OpenDevice run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModbusLinker
{
    public class ModifyDISettingForm : Form
    {
        /// <summary>
        /// The caller's device object, edited in place rather than copied.
        /// </summary>
        private CDeviceDI m_Device;
        private System.Windows.Forms.TextBox DI1Name;
        private System.Windows.Forms.Label label3;
        private CellMonitor.IntTextBox Address;
        private System.Windows.Forms.Label label2;
        private CellMonitor.IntTextBox SerialPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox StringName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox DI2Name;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox DI3Name;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox DI4Name;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox DI5Name;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox DI6Name;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox DI7Name;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox DI8Name;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox DI9Name;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox DI10Name;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox DI11Name;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox DI12Name;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox DI13Name;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox DI15Name;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox DI16Name;
        private System.Windows.Forms.TextBox DI14Name;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// device must not be null, because both Load and the OK handler dereference it.
        /// </summary>
        public ModifyDISettingForm(CDeviceDI device)
        {
            m_Device = device;
            InitializeComponent();
        }

        /// <summary>
        /// Runs before a modal dialog closes with the DialogResult.OK set on buttonOK. Nothing is
        /// validated, so an empty name or a port of 0 is stored as typed, and a port of 0 later
        /// keeps OpenDevice from opening.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            m_Device.DeviceName = StringName.Text;
            m_Device.SerialPort = SerialPort.TextValue;
            m_Device.Address = Address.TextValue;
            m_Device.DI1Name = DI1Name.Text;
            m_Device.DI2Name = DI2Name.Text;
            m_Device.DI3Name = DI3Name.Text;
            m_Device.DI4Name = DI4Name.Text;
            m_Device.DI5Name = DI5Name.Text;
            m_Device.DI6Name = DI6Name.Text;
            m_Device.DI7Name = DI7Name.Text;
            m_Device.DI8Name = DI8Name.Text;
            m_Device.DI9Name = DI9Name.Text;
            m_Device.DI10Name = DI10Name.Text;
            m_Device.DI11Name = DI11Name.Text;
            m_Device.DI12Name = DI12Name.Text;
            m_Device.DI13Name = DI13Name.Text;
            m_Device.DI14Name = DI14Name.Text;
            m_Device.DI15Name = DI15Name.Text;
            m_Device.DI16Name = DI16Name.Text;
        }

        /// <summary>
        /// Replaces the designer's placeholder "0" texts with the device's values before the dialog
        /// is shown.
        /// </summary>
        private void ModifyDISettingForm_Load(object sender, EventArgs e)
        {
            StringName.Text = m_Device.DeviceName;
            SerialPort.TextValue = m_Device.SerialPort;
            Address.TextValue = m_Device.Address;
            DI1Name.Text = m_Device.DI1Name;
            DI2Name.Text = m_Device.DI2Name;
            DI3Name.Text = m_Device.DI3Name;
            DI4Name.Text = m_Device.DI4Name;
            DI5Name.Text = m_Device.DI5Name;
            DI6Name.Text = m_Device.DI6Name;
            DI7Name.Text = m_Device.DI7Name;
            DI8Name.Text = m_Device.DI8Name;
            DI9Name.Text = m_Device.DI9Name;
            DI10Name.Text = m_Device.DI10Name;
            DI11Name.Text = m_Device.DI11Name;
            DI12Name.Text = m_Device.DI12Name;
            DI13Name.Text = m_Device.DI13Name;
            DI14Name.Text = m_Device.DI14Name;
            DI15Name.Text = m_Device.DI15Name;
            DI16Name.Text = m_Device.DI16Name;
        }

        /// <summary>
        /// components is never assigned in this class, so only the base disposal does any work
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: name, port and address at the top, the sixteen channel name boxes
        /// below, and OK and Cancel at the right. The Load and Click handlers are wired here, so
        /// copying values in and out depends on the constructor calling this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.StringName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.DI8Name = new System.Windows.Forms.TextBox();
            this.DI7Name = new System.Windows.Forms.TextBox();
            this.DI6Name = new System.Windows.Forms.TextBox();
            this.DI5Name = new System.Windows.Forms.TextBox();
            this.DI4Name = new System.Windows.Forms.TextBox();
            this.DI3Name = new System.Windows.Forms.TextBox();
            this.DI2Name = new System.Windows.Forms.TextBox();
            this.DI1Name = new System.Windows.Forms.TextBox();
            this.Address = new CellMonitor.IntTextBox();
            this.SerialPort = new CellMonitor.IntTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.DI9Name = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.DI10Name = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.DI11Name = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.DI12Name = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.DI13Name = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.DI14Name = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.DI15Name = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.DI16Name = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(47, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "开入量1名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(65, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 27;
            this.label2.Text = "通讯地址";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(77, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 25;
            this.label6.Text = "串口号";
            // 
            // StringName
            // 
            this.StringName.Location = new System.Drawing.Point(124, 39);
            this.StringName.Name = "StringName";
            this.StringName.Size = new System.Drawing.Size(161, 21);
            this.StringName.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "开入模块名称";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "开入量2名称";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(47, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "开入量3名称";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(47, 204);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 12);
            this.label7.TabIndex = 15;
            this.label7.Text = "开入量4名称";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(47, 231);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "开入量5名称";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(47, 258);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 15;
            this.label9.Text = "开入量6名称";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(47, 285);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 12);
            this.label10.TabIndex = 15;
            this.label10.Text = "开入量7名称";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(47, 312);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 12);
            this.label11.TabIndex = 15;
            this.label11.Text = "开入量8名称";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(330, 155);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 33;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(330, 123);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 32;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // DI8Name
            // 
            this.DI8Name.Location = new System.Drawing.Point(124, 309);
            this.DI8Name.Name = "DI8Name";
            this.DI8Name.Size = new System.Drawing.Size(161, 21);
            this.DI8Name.TabIndex = 31;
            this.DI8Name.Text = "0";
            // 
            // DI7Name
            // 
            this.DI7Name.Location = new System.Drawing.Point(124, 282);
            this.DI7Name.Name = "DI7Name";
            this.DI7Name.Size = new System.Drawing.Size(161, 21);
            this.DI7Name.TabIndex = 31;
            this.DI7Name.Text = "0";
            // 
            // DI6Name
            // 
            this.DI6Name.Location = new System.Drawing.Point(124, 255);
            this.DI6Name.Name = "DI6Name";
            this.DI6Name.Size = new System.Drawing.Size(161, 21);
            this.DI6Name.TabIndex = 31;
            this.DI6Name.Text = "0";
            // 
            // DI5Name
            // 
            this.DI5Name.Location = new System.Drawing.Point(124, 228);
            this.DI5Name.Name = "DI5Name";
            this.DI5Name.Size = new System.Drawing.Size(161, 21);
            this.DI5Name.TabIndex = 31;
            this.DI5Name.Text = "0";
            // 
            // DI4Name
            // 
            this.DI4Name.Location = new System.Drawing.Point(124, 201);
            this.DI4Name.Name = "DI4Name";
            this.DI4Name.Size = new System.Drawing.Size(161, 21);
            this.DI4Name.TabIndex = 31;
            this.DI4Name.Text = "0";
            // 
            // DI3Name
            // 
            this.DI3Name.Location = new System.Drawing.Point(124, 174);
            this.DI3Name.Name = "DI3Name";
            this.DI3Name.Size = new System.Drawing.Size(161, 21);
            this.DI3Name.TabIndex = 31;
            this.DI3Name.Text = "0";
            // 
            // DI2Name
            // 
            this.DI2Name.Location = new System.Drawing.Point(124, 147);
            this.DI2Name.Name = "DI2Name";
            this.DI2Name.Size = new System.Drawing.Size(161, 21);
            this.DI2Name.TabIndex = 31;
            this.DI2Name.Text = "0";
            // 
            // DI1Name
            // 
            this.DI1Name.Location = new System.Drawing.Point(124, 120);
            this.DI1Name.Name = "DI1Name";
            this.DI1Name.Size = new System.Drawing.Size(161, 21);
            this.DI1Name.TabIndex = 31;
            this.DI1Name.Text = "0";
            // 
            // Address
            // 
            this.Address.Location = new System.Drawing.Point(124, 93);
            this.Address.Name = "Address";
            this.Address.Size = new System.Drawing.Size(161, 21);
            this.Address.TabIndex = 28;
            this.Address.Text = "0";
            this.Address.TextValue = 0;
            // 
            // SerialPort
            // 
            this.SerialPort.Location = new System.Drawing.Point(124, 66);
            this.SerialPort.Name = "SerialPort";
            this.SerialPort.Size = new System.Drawing.Size(161, 21);
            this.SerialPort.TabIndex = 30;
            this.SerialPort.Text = "0";
            this.SerialPort.TextValue = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(47, 339);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 12);
            this.label12.TabIndex = 15;
            this.label12.Text = "开入量9名称";
            // 
            // DI9Name
            // 
            this.DI9Name.Location = new System.Drawing.Point(124, 336);
            this.DI9Name.Name = "DI9Name";
            this.DI9Name.Size = new System.Drawing.Size(161, 21);
            this.DI9Name.TabIndex = 31;
            this.DI9Name.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(47, 366);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 12);
            this.label13.TabIndex = 15;
            this.label13.Text = "开入量10名称";
            // 
            // DI10Name
            // 
            this.DI10Name.Location = new System.Drawing.Point(124, 363);
            this.DI10Name.Name = "DI10Name";
            this.DI10Name.Size = new System.Drawing.Size(161, 21);
            this.DI10Name.TabIndex = 31;
            this.DI10Name.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(47, 393);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 15;
            this.label14.Text = "开入量11名称";
            // 
            // DI11Name
            // 
            this.DI11Name.Location = new System.Drawing.Point(124, 390);
            this.DI11Name.Name = "DI11Name";
            this.DI11Name.Size = new System.Drawing.Size(161, 21);
            this.DI11Name.TabIndex = 31;
            this.DI11Name.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(47, 420);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 12);
            this.label15.TabIndex = 15;
            this.label15.Text = "开入量12名称";
            // 
            // DI12Name
            // 
            this.DI12Name.Location = new System.Drawing.Point(124, 417);
            this.DI12Name.Name = "DI12Name";
            this.DI12Name.Size = new System.Drawing.Size(161, 21);
            this.DI12Name.TabIndex = 31;
            this.DI12Name.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(47, 447);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 12);
            this.label16.TabIndex = 15;
            this.label16.Text = "开入量13名称";
            // 
            // DI13Name
            // 
            this.DI13Name.Location = new System.Drawing.Point(124, 444);
            this.DI13Name.Name = "DI13Name";
            this.DI13Name.Size = new System.Drawing.Size(161, 21);
            this.DI13Name.TabIndex = 31;
            this.DI13Name.Text = "0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(47, 474);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 12);
            this.label17.TabIndex = 15;
            this.label17.Text = "开入量14名称";
            // 
            // DI14Name
            // 
            this.DI14Name.Location = new System.Drawing.Point(124, 471);
            this.DI14Name.Name = "DI14Name";
            this.DI14Name.Size = new System.Drawing.Size(161, 21);
            this.DI14Name.TabIndex = 31;
            this.DI14Name.Text = "0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(47, 501);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 12);
            this.label18.TabIndex = 15;
            this.label18.Text = "开入量15名称";
            // 
            // DI15Name
            // 
            this.DI15Name.Location = new System.Drawing.Point(124, 498);
            this.DI15Name.Name = "DI15Name";
            this.DI15Name.Size = new System.Drawing.Size(161, 21);
            this.DI15Name.TabIndex = 31;
            this.DI15Name.Text = "0";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(47, 528);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 12);
            this.label19.TabIndex = 15;
            this.label19.Text = "开入量16名称";
            // 
            // DI16Name
            // 
            this.DI16Name.Location = new System.Drawing.Point(124, 525);
            this.DI16Name.Name = "DI16Name";
            this.DI16Name.Size = new System.Drawing.Size(161, 21);
            this.DI16Name.TabIndex = 31;
            this.DI16Name.Text = "0";
            // 
            // ModifyDISettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 599);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.DI16Name);
            this.Controls.Add(this.DI8Name);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.DI15Name);
            this.Controls.Add(this.DI7Name);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.DI14Name);
            this.Controls.Add(this.DI6Name);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.DI13Name);
            this.Controls.Add(this.DI5Name);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.DI12Name);
            this.Controls.Add(this.DI4Name);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.DI11Name);
            this.Controls.Add(this.DI3Name);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.DI10Name);
            this.Controls.Add(this.DI2Name);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.DI9Name);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.DI1Name);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Address);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SerialPort);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.StringName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ModifyDISettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ModifyDISettingForm";
            this.Load += new System.EventHandler(this.ModifyDISettingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
