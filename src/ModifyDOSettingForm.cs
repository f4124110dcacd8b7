/*
 * Shows a fixed-size dialog that loads a CDeviceDO's name, serial port, address and sixteen output
 * level and name pairs into text boxes, and writes them back when OK is clicked. Data moves from
 * the device to the controls in the Load handler and from the controls to the device in the OK
 * click handler. Both handlers work on the one device reference held in m_Device. Cancel has no
 * handler, so it copies nothing into the device.
 */
using System;
using System.Windows.Forms;

namespace ModbusLinker
{
    /// <summary>
    /// Dialog for editing a CDeviceDO's settings: name, serial port, address and the sixteen output
    /// levels and names. OK and Cancel close it through their DialogResult values.
    /// </summary>
    public class ModifyDOSettingForm : Form
    {
        /// <summary>
        /// Set once in the constructor and read by both handlers without a null check, so a null
        /// device throws NullReferenceException as soon as the form loads.
        /// </summary>
        CDeviceDO m_Device;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox StringName;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Integer boxes exchange values through TextValue rather than Text. The designer starts
        /// each one at Text "0" and TextValue 0, and the Load handler then replaces those values
        /// with the device's.
        /// </summary>
        private CellMonitor.IntTextBox SerialPort;
        private System.Windows.Forms.Label label3;
        private CellMonitor.IntTextBox Address;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Each output row pairs a level box with a name box, mapped one to one onto the device's
        /// same-numbered DOnLevel and DOnName. Adding or renumbering a row means changing the
        /// field, InitializeComponent, the Load handler and the OK handler together.
        /// </summary>
        private CellMonitor.IntTextBox DO1Level;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox DO1Name;
        private System.Windows.Forms.Label label6;
        private CellMonitor.IntTextBox DO2Level;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox DO2Name;
        private System.Windows.Forms.Label label8;
        private CellMonitor.IntTextBox DO3Level;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox DO3Name;
        private System.Windows.Forms.Label label10;
        private CellMonitor.IntTextBox DO4Level;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox DO4Name;
        private System.Windows.Forms.Label label12;
        private CellMonitor.IntTextBox DO5Level;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox DO5Name;
        private System.Windows.Forms.Label label14;
        private CellMonitor.IntTextBox DO6Level;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox DO6Name;
        private System.Windows.Forms.Label label16;
        private CellMonitor.IntTextBox DO7Level;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox DO7Name;
        private System.Windows.Forms.Label label18;
        private CellMonitor.IntTextBox DO8Level;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox DO8Name;
        private System.Windows.Forms.Label label20;
        private CellMonitor.IntTextBox DO9Level;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox DO9Name;
        private System.Windows.Forms.Label label22;
        private CellMonitor.IntTextBox DO10Level;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox DO10Name;
        private System.Windows.Forms.Label label24;
        private CellMonitor.IntTextBox DO11Level;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox DO11Name;
        private System.Windows.Forms.Label label26;
        private CellMonitor.IntTextBox DO12Level;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox DO12Name;
        private System.Windows.Forms.Label label28;
        private CellMonitor.IntTextBox DO13Level;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox DO13Name;
        private System.Windows.Forms.Label label30;
        private CellMonitor.IntTextBox DO14Level;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox DO14Name;
        private System.Windows.Forms.Label label32;
        private CellMonitor.IntTextBox DO15Level;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox DO15Name;
        private System.Windows.Forms.Label label34;
        private CellMonitor.IntTextBox DO16Level;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox DO16Name;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Stays null because InitializeComponent creates no container, which is why Dispose checks
        /// it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The device is edited in place, so OK changes the caller's object before it is written.
        /// </summary>
        public ModifyDOSettingForm(CDeviceDO device)
        {
            m_Device = device;
            // Creates the controls and subscribes the Load and OK click handlers. Both handlers
            // dereference m_Device, which is already assigned by this point.
            InitializeComponent();
        }

        /// <summary>
        /// Copies every field back without range checks; FormatSetting later casts them to ushort.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Runs before the modal dialog actually closes, because the button's DialogResult only
            // ends the modal loop after Click returns. Every property is overwritten, including
            // ones the user never edited.
            m_Device.DeviceName = StringName.Text;
            // Serial port, address and levels take the boxes' integer TextValue. DeviceName and
            // the output names take the raw Text, so empty strings are stored as they are.
            m_Device.SerialPort = SerialPort.TextValue;
            m_Device.Address = Address.TextValue;
            m_Device.DO1Level = DO1Level.TextValue;
            m_Device.DO2Level = DO2Level.TextValue;
            m_Device.DO3Level = DO3Level.TextValue;
            m_Device.DO4Level = DO4Level.TextValue;
            m_Device.DO5Level = DO5Level.TextValue;
            m_Device.DO6Level = DO6Level.TextValue;
            m_Device.DO7Level = DO7Level.TextValue;
            m_Device.DO8Level = DO8Level.TextValue;
            m_Device.DO9Level = DO9Level.TextValue;
            m_Device.DO10Level = DO10Level.TextValue;
            m_Device.DO11Level = DO11Level.TextValue;
            m_Device.DO12Level = DO12Level.TextValue;
            m_Device.DO13Level = DO13Level.TextValue;
            m_Device.DO14Level = DO14Level.TextValue;
            m_Device.DO15Level = DO15Level.TextValue;
            m_Device.DO16Level = DO16Level.TextValue;
            // Names are copied without trimming, so any leading or trailing spaces the user typed
            // end up in the device.
            m_Device.DO1Name = DO1Name.Text;
            m_Device.DO2Name = DO2Name.Text;
            m_Device.DO3Name = DO3Name.Text;
            m_Device.DO4Name = DO4Name.Text;
            m_Device.DO5Name = DO5Name.Text;
            m_Device.DO6Name = DO6Name.Text;
            m_Device.DO7Name = DO7Name.Text;
            m_Device.DO8Name = DO8Name.Text;
            m_Device.DO9Name = DO9Name.Text;
            m_Device.DO10Name = DO10Name.Text;
            m_Device.DO11Name = DO11Name.Text;
            m_Device.DO12Name = DO12Name.Text;
            m_Device.DO13Name = DO13Name.Text;
            m_Device.DO14Name = DO14Name.Text;
            m_Device.DO15Name = DO15Name.Text;
            m_Device.DO16Name = DO16Name.Text;
        }

        /// <summary>
        /// Fills the controls from the device when the dialog opens.
        /// </summary>
        private void ModifyDOSettingForm_Load(object sender, EventArgs e)
        {
            // Replaces the designer's zero defaults, so the boxes open with the device's current
            // values instead of 0.
            StringName.Text = m_Device.DeviceName;
            SerialPort.TextValue = m_Device.SerialPort;
            Address.TextValue = m_Device.Address;
            DO1Level.TextValue = m_Device.DO1Level;
            DO2Level.TextValue = m_Device.DO2Level;
            DO3Level.TextValue = m_Device.DO3Level;
            DO4Level.TextValue = m_Device.DO4Level;
            DO5Level.TextValue = m_Device.DO5Level;
            DO6Level.TextValue = m_Device.DO6Level;
            DO7Level.TextValue = m_Device.DO7Level;
            DO8Level.TextValue = m_Device.DO8Level;
            DO9Level.TextValue = m_Device.DO9Level;
            DO10Level.TextValue = m_Device.DO10Level;
            DO11Level.TextValue = m_Device.DO11Level;
            DO12Level.TextValue = m_Device.DO12Level;
            DO13Level.TextValue = m_Device.DO13Level;
            DO14Level.TextValue = m_Device.DO14Level;
            DO15Level.TextValue = m_Device.DO15Level;
            DO16Level.TextValue = m_Device.DO16Level;
            // A null name on the device shows as an empty box, because TextBox treats a null Text
            // as an empty string. Clicking OK then writes back "" instead of null.
            DO1Name.Text = m_Device.DO1Name;
            DO2Name.Text = m_Device.DO2Name;
            DO3Name.Text = m_Device.DO3Name;
            DO4Name.Text = m_Device.DO4Name;
            DO5Name.Text = m_Device.DO5Name;
            DO6Name.Text = m_Device.DO6Name;
            DO7Name.Text = m_Device.DO7Name;
            DO8Name.Text = m_Device.DO8Name;
            DO9Name.Text = m_Device.DO9Name;
            DO10Name.Text = m_Device.DO10Name;
            DO11Name.Text = m_Device.DO11Name;
            DO12Name.Text = m_Device.DO12Name;
            DO13Name.Text = m_Device.DO13Name;
            DO14Name.Text = m_Device.DO14Name;
            DO15Name.Text = m_Device.DO15Name;
            DO16Name.Text = m_Device.DO16Name;
        }

        /// <summary>
        /// Disposes the designer container only on Dispose(true). base.Dispose then releases the
        /// form and its child controls.
        /// </summary>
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
        /// Lays out two columns, with labels at x 20 and 300 and boxes at x 110 and 390. Output row
        /// n sits at y 93 + 27·(n − 1), so row 16 lands at 498, and OK and Cancel sit below it at y
        /// 533. Tab order follows the rows, with each level before its name.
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
            this.DO1Level = new CellMonitor.IntTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.DO1Name = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DO2Level = new CellMonitor.IntTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.DO2Name = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.DO3Level = new CellMonitor.IntTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.DO3Name = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.DO4Level = new CellMonitor.IntTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.DO4Name = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.DO5Level = new CellMonitor.IntTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.DO5Name = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.DO6Level = new CellMonitor.IntTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.DO6Name = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.DO7Level = new CellMonitor.IntTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.DO7Name = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.DO8Level = new CellMonitor.IntTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.DO8Name = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.DO9Level = new CellMonitor.IntTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.DO9Name = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.DO10Level = new CellMonitor.IntTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.DO10Name = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.DO11Level = new CellMonitor.IntTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.DO11Name = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.DO12Level = new CellMonitor.IntTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.DO12Name = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.DO13Level = new CellMonitor.IntTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.DO13Name = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.DO14Level = new CellMonitor.IntTextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.DO14Name = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.DO15Level = new CellMonitor.IntTextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.DO15Name = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.DO16Level = new CellMonitor.IntTextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.DO16Name = new System.Windows.Forms.TextBox();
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
            this.label1.Text = "开出模块名称";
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
            this.label4.Text = "开出量1级别";
            // 
            // DO1Level
            // 
            this.DO1Level.Location = new System.Drawing.Point(110, 93);
            this.DO1Level.Name = "DO1Level";
            this.DO1Level.Size = new System.Drawing.Size(161, 21);
            this.DO1Level.TabIndex = 7;
            this.DO1Level.Text = "0";
            this.DO1Level.TextValue = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(300, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "开出量1名称";
            // 
            // DO1Name
            // 
            this.DO1Name.Location = new System.Drawing.Point(390, 93);
            this.DO1Name.Name = "DO1Name";
            this.DO1Name.Size = new System.Drawing.Size(161, 21);
            this.DO1Name.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 123);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "开出量2级别";
            // 
            // DO2Level
            // 
            this.DO2Level.Location = new System.Drawing.Point(110, 120);
            this.DO2Level.Name = "DO2Level";
            this.DO2Level.Size = new System.Drawing.Size(161, 21);
            this.DO2Level.TabIndex = 11;
            this.DO2Level.Text = "0";
            this.DO2Level.TextValue = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(300, 123);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "开出量2名称";
            // 
            // DO2Name
            // 
            this.DO2Name.Location = new System.Drawing.Point(390, 120);
            this.DO2Name.Name = "DO2Name";
            this.DO2Name.Size = new System.Drawing.Size(161, 21);
            this.DO2Name.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 150);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "开出量3级别";
            // 
            // DO3Level
            // 
            this.DO3Level.Location = new System.Drawing.Point(110, 147);
            this.DO3Level.Name = "DO3Level";
            this.DO3Level.Size = new System.Drawing.Size(161, 21);
            this.DO3Level.TabIndex = 15;
            this.DO3Level.Text = "0";
            this.DO3Level.TextValue = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(300, 150);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "开出量3名称";
            // 
            // DO3Name
            // 
            this.DO3Name.Location = new System.Drawing.Point(390, 147);
            this.DO3Name.Name = "DO3Name";
            this.DO3Name.Size = new System.Drawing.Size(161, 21);
            this.DO3Name.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 177);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "开出量4级别";
            // 
            // DO4Level
            // 
            this.DO4Level.Location = new System.Drawing.Point(110, 174);
            this.DO4Level.Name = "DO4Level";
            this.DO4Level.Size = new System.Drawing.Size(161, 21);
            this.DO4Level.TabIndex = 19;
            this.DO4Level.Text = "0";
            this.DO4Level.TextValue = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(300, 177);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "开出量4名称";
            // 
            // DO4Name
            // 
            this.DO4Name.Location = new System.Drawing.Point(390, 174);
            this.DO4Name.Name = "DO4Name";
            this.DO4Name.Size = new System.Drawing.Size(161, 21);
            this.DO4Name.TabIndex = 21;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 204);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 12);
            this.label12.TabIndex = 22;
            this.label12.Text = "开出量5级别";
            // 
            // DO5Level
            // 
            this.DO5Level.Location = new System.Drawing.Point(110, 201);
            this.DO5Level.Name = "DO5Level";
            this.DO5Level.Size = new System.Drawing.Size(161, 21);
            this.DO5Level.TabIndex = 23;
            this.DO5Level.Text = "0";
            this.DO5Level.TextValue = 0;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(300, 204);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 12);
            this.label13.TabIndex = 24;
            this.label13.Text = "开出量5名称";
            // 
            // DO5Name
            // 
            this.DO5Name.Location = new System.Drawing.Point(390, 201);
            this.DO5Name.Name = "DO5Name";
            this.DO5Name.Size = new System.Drawing.Size(161, 21);
            this.DO5Name.TabIndex = 25;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 231);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 12);
            this.label14.TabIndex = 26;
            this.label14.Text = "开出量6级别";
            // 
            // DO6Level
            // 
            this.DO6Level.Location = new System.Drawing.Point(110, 228);
            this.DO6Level.Name = "DO6Level";
            this.DO6Level.Size = new System.Drawing.Size(161, 21);
            this.DO6Level.TabIndex = 27;
            this.DO6Level.Text = "0";
            this.DO6Level.TextValue = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(300, 231);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 12);
            this.label15.TabIndex = 28;
            this.label15.Text = "开出量6名称";
            // 
            // DO6Name
            // 
            this.DO6Name.Location = new System.Drawing.Point(390, 228);
            this.DO6Name.Name = "DO6Name";
            this.DO6Name.Size = new System.Drawing.Size(161, 21);
            this.DO6Name.TabIndex = 29;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(20, 258);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 12);
            this.label16.TabIndex = 30;
            this.label16.Text = "开出量7级别";
            // 
            // DO7Level
            // 
            this.DO7Level.Location = new System.Drawing.Point(110, 255);
            this.DO7Level.Name = "DO7Level";
            this.DO7Level.Size = new System.Drawing.Size(161, 21);
            this.DO7Level.TabIndex = 31;
            this.DO7Level.Text = "0";
            this.DO7Level.TextValue = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(300, 258);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 12);
            this.label17.TabIndex = 32;
            this.label17.Text = "开出量7名称";
            // 
            // DO7Name
            // 
            this.DO7Name.Location = new System.Drawing.Point(390, 255);
            this.DO7Name.Name = "DO7Name";
            this.DO7Name.Size = new System.Drawing.Size(161, 21);
            this.DO7Name.TabIndex = 33;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(20, 285);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 12);
            this.label18.TabIndex = 34;
            this.label18.Text = "开出量8级别";
            // 
            // DO8Level
            // 
            this.DO8Level.Location = new System.Drawing.Point(110, 282);
            this.DO8Level.Name = "DO8Level";
            this.DO8Level.Size = new System.Drawing.Size(161, 21);
            this.DO8Level.TabIndex = 35;
            this.DO8Level.Text = "0";
            this.DO8Level.TextValue = 0;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(300, 285);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 12);
            this.label19.TabIndex = 36;
            this.label19.Text = "开出量8名称";
            // 
            // DO8Name
            // 
            this.DO8Name.Location = new System.Drawing.Point(390, 282);
            this.DO8Name.Name = "DO8Name";
            this.DO8Name.Size = new System.Drawing.Size(161, 21);
            this.DO8Name.TabIndex = 37;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(20, 312);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 12);
            this.label20.TabIndex = 38;
            this.label20.Text = "开出量9级别";
            // 
            // DO9Level
            // 
            this.DO9Level.Location = new System.Drawing.Point(110, 309);
            this.DO9Level.Name = "DO9Level";
            this.DO9Level.Size = new System.Drawing.Size(161, 21);
            this.DO9Level.TabIndex = 39;
            this.DO9Level.Text = "0";
            this.DO9Level.TextValue = 0;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(300, 312);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(90, 12);
            this.label21.TabIndex = 40;
            this.label21.Text = "开出量9名称";
            // 
            // DO9Name
            // 
            this.DO9Name.Location = new System.Drawing.Point(390, 309);
            this.DO9Name.Name = "DO9Name";
            this.DO9Name.Size = new System.Drawing.Size(161, 21);
            this.DO9Name.TabIndex = 41;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 339);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(90, 12);
            this.label22.TabIndex = 42;
            this.label22.Text = "开出量10级别";
            // 
            // DO10Level
            // 
            this.DO10Level.Location = new System.Drawing.Point(110, 336);
            this.DO10Level.Name = "DO10Level";
            this.DO10Level.Size = new System.Drawing.Size(161, 21);
            this.DO10Level.TabIndex = 43;
            this.DO10Level.Text = "0";
            this.DO10Level.TextValue = 0;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(300, 339);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(90, 12);
            this.label23.TabIndex = 44;
            this.label23.Text = "开出量10名称";
            // 
            // DO10Name
            // 
            this.DO10Name.Location = new System.Drawing.Point(390, 336);
            this.DO10Name.Name = "DO10Name";
            this.DO10Name.Size = new System.Drawing.Size(161, 21);
            this.DO10Name.TabIndex = 45;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(20, 366);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(90, 12);
            this.label24.TabIndex = 46;
            this.label24.Text = "开出量11级别";
            // 
            // DO11Level
            // 
            this.DO11Level.Location = new System.Drawing.Point(110, 363);
            this.DO11Level.Name = "DO11Level";
            this.DO11Level.Size = new System.Drawing.Size(161, 21);
            this.DO11Level.TabIndex = 47;
            this.DO11Level.Text = "0";
            this.DO11Level.TextValue = 0;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(300, 366);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(90, 12);
            this.label25.TabIndex = 48;
            this.label25.Text = "开出量11名称";
            // 
            // DO11Name
            // 
            this.DO11Name.Location = new System.Drawing.Point(390, 363);
            this.DO11Name.Name = "DO11Name";
            this.DO11Name.Size = new System.Drawing.Size(161, 21);
            this.DO11Name.TabIndex = 49;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(20, 393);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(90, 12);
            this.label26.TabIndex = 50;
            this.label26.Text = "开出量12级别";
            // 
            // DO12Level
            // 
            this.DO12Level.Location = new System.Drawing.Point(110, 390);
            this.DO12Level.Name = "DO12Level";
            this.DO12Level.Size = new System.Drawing.Size(161, 21);
            this.DO12Level.TabIndex = 51;
            this.DO12Level.Text = "0";
            this.DO12Level.TextValue = 0;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(300, 393);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(90, 12);
            this.label27.TabIndex = 52;
            this.label27.Text = "开出量12名称";
            // 
            // DO12Name
            // 
            this.DO12Name.Location = new System.Drawing.Point(390, 390);
            this.DO12Name.Name = "DO12Name";
            this.DO12Name.Size = new System.Drawing.Size(161, 21);
            this.DO12Name.TabIndex = 53;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(20, 420);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(90, 12);
            this.label28.TabIndex = 54;
            this.label28.Text = "开出量13级别";
            // 
            // DO13Level
            // 
            this.DO13Level.Location = new System.Drawing.Point(110, 417);
            this.DO13Level.Name = "DO13Level";
            this.DO13Level.Size = new System.Drawing.Size(161, 21);
            this.DO13Level.TabIndex = 55;
            this.DO13Level.Text = "0";
            this.DO13Level.TextValue = 0;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(300, 420);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(90, 12);
            this.label29.TabIndex = 56;
            this.label29.Text = "开出量13名称";
            // 
            // DO13Name
            // 
            this.DO13Name.Location = new System.Drawing.Point(390, 417);
            this.DO13Name.Name = "DO13Name";
            this.DO13Name.Size = new System.Drawing.Size(161, 21);
            this.DO13Name.TabIndex = 57;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(20, 447);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(90, 12);
            this.label30.TabIndex = 58;
            this.label30.Text = "开出量14级别";
            // 
            // DO14Level
            // 
            this.DO14Level.Location = new System.Drawing.Point(110, 444);
            this.DO14Level.Name = "DO14Level";
            this.DO14Level.Size = new System.Drawing.Size(161, 21);
            this.DO14Level.TabIndex = 59;
            this.DO14Level.Text = "0";
            this.DO14Level.TextValue = 0;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(300, 447);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(90, 12);
            this.label31.TabIndex = 60;
            this.label31.Text = "开出量14名称";
            // 
            // DO14Name
            // 
            this.DO14Name.Location = new System.Drawing.Point(390, 444);
            this.DO14Name.Name = "DO14Name";
            this.DO14Name.Size = new System.Drawing.Size(161, 21);
            this.DO14Name.TabIndex = 61;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(20, 474);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(90, 12);
            this.label32.TabIndex = 62;
            this.label32.Text = "开出量15级别";
            // 
            // DO15Level
            // 
            this.DO15Level.Location = new System.Drawing.Point(110, 471);
            this.DO15Level.Name = "DO15Level";
            this.DO15Level.Size = new System.Drawing.Size(161, 21);
            this.DO15Level.TabIndex = 63;
            this.DO15Level.Text = "0";
            this.DO15Level.TextValue = 0;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(300, 474);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(90, 12);
            this.label33.TabIndex = 64;
            this.label33.Text = "开出量15名称";
            // 
            // DO15Name
            // 
            this.DO15Name.Location = new System.Drawing.Point(390, 471);
            this.DO15Name.Name = "DO15Name";
            this.DO15Name.Size = new System.Drawing.Size(161, 21);
            this.DO15Name.TabIndex = 65;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(20, 501);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(90, 12);
            this.label34.TabIndex = 66;
            this.label34.Text = "开出量16级别";
            // 
            // DO16Level
            // 
            this.DO16Level.Location = new System.Drawing.Point(110, 498);
            this.DO16Level.Name = "DO16Level";
            this.DO16Level.Size = new System.Drawing.Size(161, 21);
            this.DO16Level.TabIndex = 67;
            this.DO16Level.Text = "0";
            this.DO16Level.TextValue = 0;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(300, 501);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(90, 12);
            this.label35.TabIndex = 68;
            this.label35.Text = "开出量16名称";
            // 
            // DO16Name
            // 
            this.DO16Name.Location = new System.Drawing.Point(390, 498);
            this.DO16Name.Name = "DO16Name";
            this.DO16Name.Size = new System.Drawing.Size(161, 21);
            this.DO16Name.TabIndex = 69;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(195, 533);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 70;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(310, 533);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 71;
            this.buttonCancel.Text = "取消";
            // 
            // ModifyDOSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 566);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.StringName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SerialPort);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Address);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.DO1Level);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.DO1Name);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.DO2Level);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.DO2Name);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.DO3Level);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.DO3Name);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.DO4Level);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.DO4Name);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.DO5Level);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.DO5Name);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.DO6Level);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.DO6Name);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.DO7Level);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.DO7Name);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.DO8Level);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.DO8Name);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.DO9Level);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.DO9Name);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.DO10Level);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.DO10Name);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.DO11Level);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.DO11Name);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.DO12Level);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.DO12Name);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.DO13Level);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.DO13Name);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.DO14Level);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.DO14Name);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.DO15Level);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.DO15Name);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.DO16Level);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.DO16Name);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ModifyDOSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "开出模块定值";
            this.Load += new System.EventHandler(this.ModifyDOSettingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
