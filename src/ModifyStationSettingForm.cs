/*
 * Lets a user edit a station setting object through a fixed-size, four-column dialog of mostly
 * numeric text boxes. Load copies each field into its control, rendering byte arrays as text, and
 * OK parses that text back into the same object, so Cancel leaves it untouched. The two handlers
 * mirror each other field by field. A field added to one must also be added to the other and to
 * InitializeComponent, or it will be shown but not saved, or overwritten with the control's
 * default. Both handlers read m_Setting, which the constructor sets before the form can be shown.
 */
using System;
using System.Windows.Forms;

namespace ModbusLinker
{
    /// <summary>
    /// Dialog for editing the station's Setting (every field ModifyStationSetting writes; version1
    /// is read-only). The setting is changed in place only when OK is clicked.
    /// </summary>
    public class ModifyStationSettingForm : Form
    {
        /// <summary>
        /// Read by Load to fill the controls and written by OK; until OK is clicked, pending edits
        /// exist only in the controls.
        /// </summary>
        CStationTcpModbus.Setting m_Setting;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private CellMonitor.IntTextBox sta_id;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox IPAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox IPMask;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Gateway;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox MacAddress;
        private System.Windows.Forms.Label label5;
        private CellMonitor.IntTextBox Port;
        private System.Windows.Forms.Label label6;
        private CellMonitor.IntTextBox ModbusAddress;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox clientIPAddress;
        private System.Windows.Forms.Label label8;
        private CellMonitor.IntTextBox clientport;
        private System.Windows.Forms.Label label9;
        private CellMonitor.IntTextBox rtu_jyw;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox clientdnName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox Station_ID_Str;
        private System.Windows.Forms.Label label12;
        private CellMonitor.IntTextBox intyp_ctrl;
        private System.Windows.Forms.Label label13;
        private CellMonitor.IntTextBox warning_stop_start;
        private System.Windows.Forms.Label label14;
        private CellMonitor.IntTextBox sta_type;
        private System.Windows.Forms.Label label15;
        private CellMonitor.IntTextBox StringNum;
        private System.Windows.Forms.Label label16;
        private CellMonitor.DoubleTextBox cy_time1;
        private System.Windows.Forms.Label label17;
        private CellMonitor.DoubleTextBox cy_time2;
        private System.Windows.Forms.Label label18;
        private CellMonitor.IntTextBox cy_time3;
        private System.Windows.Forms.Label label19;
        private CellMonitor.IntTextBox jhcontro;
        private System.Windows.Forms.Label label20;
        private CellMonitor.IntTextBox com_vnem1;
        private System.Windows.Forms.Label label21;
        private CellMonitor.IntTextBox com_inem1;
        private System.Windows.Forms.Label label22;
        private CellMonitor.IntTextBox com_sensernem1;
        private System.Windows.Forms.Label label23;
        private CellMonitor.IntTextBox com_sensertyp1;
        private System.Windows.Forms.Label label24;
        private CellMonitor.DoubleTextBox jhv1;
        private System.Windows.Forms.Label label25;
        private CellMonitor.IntTextBox com_senserstart1;
        private System.Windows.Forms.Label label26;
        private CellMonitor.IntTextBox com_vnem2;
        private System.Windows.Forms.Label label27;
        private CellMonitor.IntTextBox com_inem2;
        private System.Windows.Forms.Label label28;
        private CellMonitor.IntTextBox com_sensernem2;
        private System.Windows.Forms.Label label29;
        private CellMonitor.IntTextBox com_sensertyp2;
        private System.Windows.Forms.Label label30;
        private CellMonitor.DoubleTextBox jhv2;
        private System.Windows.Forms.Label label31;
        private CellMonitor.IntTextBox com_senserstart2;
        private System.Windows.Forms.Label label32;
        private CellMonitor.IntTextBox com_vnem3;
        private System.Windows.Forms.Label label33;
        private CellMonitor.IntTextBox com_inem3;
        private System.Windows.Forms.Label label34;
        private CellMonitor.IntTextBox com_sensernem3;
        private System.Windows.Forms.Label label35;
        private CellMonitor.IntTextBox com_sensertyp3;
        private System.Windows.Forms.Label label36;
        private CellMonitor.DoubleTextBox jhv3;
        private System.Windows.Forms.Label label37;
        private CellMonitor.IntTextBox com_senserstart3;
        private System.Windows.Forms.Label label38;
        private CellMonitor.IntTextBox com_vnem4;
        private System.Windows.Forms.Label label39;
        private CellMonitor.IntTextBox com_inem4;
        private System.Windows.Forms.Label label40;
        private CellMonitor.IntTextBox com_sensernem4;
        private System.Windows.Forms.Label label41;
        private CellMonitor.IntTextBox com_sensertyp4;
        private System.Windows.Forms.Label label42;
        private CellMonitor.DoubleTextBox jhv4;
        private System.Windows.Forms.Label label43;
        private CellMonitor.IntTextBox com_senserstart4;
        private System.Windows.Forms.Label label44;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stores the setting; the Load handler that reads it is wired by InitializeComponent but
        /// only runs once the form is shown.
        /// </summary>
        public ModifyStationSettingForm(CStationTcpModbus.Setting setting)
        {
            m_Setting = setting;
            InitializeComponent();
        }

        /// <summary>
        /// Copies every field back. Addresses are split on '.' (MAC on '-', hex) into new arrays;
        /// nothing is range-checked, so a ushort field keeps only the low 16 bits of its value.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Each integer box is cast to ushort, so in C#'s default unchecked context 70000 in
            // Port would be stored as 4464 (70000 - 65536). Writes happen in order, so if a later
            // parse throws, sta_id and every field before the failing line already hold their new
            // values.
            m_Setting.sta_id = (ushort)sta_id.TextValue;
            m_Setting.IPAddress = Array.ConvertAll(IPAddress.Text.Split('.'), byte.Parse);
            m_Setting.IPMask = Array.ConvertAll(IPMask.Text.Split('.'), byte.Parse);
            m_Setting.Gateway = Array.ConvertAll(Gateway.Text.Split('.'), byte.Parse);
            // Each '-'-separated part is read as hex, so "00-1A-2B-3C-4D-5E" gives {0x00, 0x1A,
            // 0x2B, 0x3C, 0x4D, 0x5E}. This is the format Load writes, so an untouched MAC parses
            // back to the same bytes.
            m_Setting.MacAddress = Array.ConvertAll(MacAddress.Text.Split('-'), x => Convert.ToByte(x, 16));
            m_Setting.Port = (ushort)Port.TextValue;
            m_Setting.ModbusAddress = (ushort)ModbusAddress.TextValue;
            m_Setting.clientIPAddress = Array.ConvertAll(clientIPAddress.Text.Split('.'), byte.Parse);
            m_Setting.clientport = (ushort)clientport.TextValue;
            m_Setting.rtu_jyw = (ushort)rtu_jyw.TextValue;
            // Both text fields are copied verbatim, including an empty string, with no trimming or
            // length limit.
            m_Setting.clientdnName = clientdnName.Text;
            m_Setting.Station_ID_Str = Station_ID_Str.Text;
            m_Setting.intyp_ctrl = (ushort)intyp_ctrl.TextValue;
            m_Setting.warning_stop_start = (ushort)warning_stop_start.TextValue;
            m_Setting.sta_type = (ushort)sta_type.TextValue;
            m_Setting.StringNum = (ushort)StringNum.TextValue;
            // The double-valued fields (cy_time1, cy_time2, jhv1 to jhv4) are assigned without a
            // cast. cy_time3 comes from an integer box and is narrowed like the other ushort
            // fields.
            m_Setting.cy_time1 = cy_time1.TextValue;
            m_Setting.cy_time2 = cy_time2.TextValue;
            m_Setting.cy_time3 = (ushort)cy_time3.TextValue;
            m_Setting.jhcontro = (ushort)jhcontro.TextValue;
            // The same six assignments repeat for groups 1 to 4 (vnem, inem, sensernem, sensertyp,
            // jhv, senserstart). Keep the four blocks aligned with Load and with the controls in
            // InitializeComponent.
            m_Setting.com_vnem1 = (ushort)com_vnem1.TextValue;
            m_Setting.com_inem1 = (ushort)com_inem1.TextValue;
            m_Setting.com_sensernem1 = (ushort)com_sensernem1.TextValue;
            m_Setting.com_sensertyp1 = (ushort)com_sensertyp1.TextValue;
            m_Setting.jhv1 = jhv1.TextValue;
            m_Setting.com_senserstart1 = (ushort)com_senserstart1.TextValue;
            m_Setting.com_vnem2 = (ushort)com_vnem2.TextValue;
            m_Setting.com_inem2 = (ushort)com_inem2.TextValue;
            m_Setting.com_sensernem2 = (ushort)com_sensernem2.TextValue;
            m_Setting.com_sensertyp2 = (ushort)com_sensertyp2.TextValue;
            m_Setting.jhv2 = jhv2.TextValue;
            m_Setting.com_senserstart2 = (ushort)com_senserstart2.TextValue;
            m_Setting.com_vnem3 = (ushort)com_vnem3.TextValue;
            m_Setting.com_inem3 = (ushort)com_inem3.TextValue;
            m_Setting.com_sensernem3 = (ushort)com_sensernem3.TextValue;
            m_Setting.com_sensertyp3 = (ushort)com_sensertyp3.TextValue;
            m_Setting.jhv3 = jhv3.TextValue;
            m_Setting.com_senserstart3 = (ushort)com_senserstart3.TextValue;
            m_Setting.com_vnem4 = (ushort)com_vnem4.TextValue;
            m_Setting.com_inem4 = (ushort)com_inem4.TextValue;
            m_Setting.com_sensernem4 = (ushort)com_sensernem4.TextValue;
            m_Setting.com_sensertyp4 = (ushort)com_sensertyp4.TextValue;
            m_Setting.jhv4 = jhv4.TextValue;
            m_Setting.com_senserstart4 = (ushort)com_senserstart4.TextValue;
        }

        /// <summary>
        /// Fills the controls from the setting: addresses as dotted decimals, the MAC as
        /// XX-XX-XX-XX-XX-XX.
        /// </summary>
        private void ModifyStationSettingForm_Load(object sender, EventArgs e)
        {
            // Runs once, when the form is first shown, so changes made to the setting elsewhere
            // while the dialog is open are not picked up.
            sta_id.TextValue = m_Setting.sta_id;
            IPAddress.Text = string.Join(".", m_Setting.IPAddress);
            IPMask.Text = string.Join(".", m_Setting.IPMask);
            Gateway.Text = string.Join(".", m_Setting.Gateway);
            // BitConverter.ToString writes each byte as two uppercase hex digits separated by '-',
            // such as "00-1A-2B-3C-4D-5E", which OK reads back with base 16.
            MacAddress.Text = BitConverter.ToString(m_Setting.MacAddress);
            Port.TextValue = m_Setting.Port;
            ModbusAddress.TextValue = m_Setting.ModbusAddress;
            clientIPAddress.Text = string.Join(".", m_Setting.clientIPAddress);
            clientport.TextValue = m_Setting.clientport;
            rtu_jyw.TextValue = m_Setting.rtu_jyw;
            clientdnName.Text = m_Setting.clientdnName;
            Station_ID_Str.Text = m_Setting.Station_ID_Str;
            intyp_ctrl.TextValue = m_Setting.intyp_ctrl;
            warning_stop_start.TextValue = m_Setting.warning_stop_start;
            sta_type.TextValue = m_Setting.sta_type;
            StringNum.TextValue = m_Setting.StringNum;
            cy_time1.TextValue = m_Setting.cy_time1;
            cy_time2.TextValue = m_Setting.cy_time2;
            cy_time3.TextValue = m_Setting.cy_time3;
            jhcontro.TextValue = m_Setting.jhcontro;
            com_vnem1.TextValue = m_Setting.com_vnem1;
            com_inem1.TextValue = m_Setting.com_inem1;
            com_sensernem1.TextValue = m_Setting.com_sensernem1;
            com_sensertyp1.TextValue = m_Setting.com_sensertyp1;
            jhv1.TextValue = m_Setting.jhv1;
            com_senserstart1.TextValue = m_Setting.com_senserstart1;
            com_vnem2.TextValue = m_Setting.com_vnem2;
            com_inem2.TextValue = m_Setting.com_inem2;
            com_sensernem2.TextValue = m_Setting.com_sensernem2;
            com_sensertyp2.TextValue = m_Setting.com_sensertyp2;
            jhv2.TextValue = m_Setting.jhv2;
            com_senserstart2.TextValue = m_Setting.com_senserstart2;
            com_vnem3.TextValue = m_Setting.com_vnem3;
            com_inem3.TextValue = m_Setting.com_inem3;
            com_sensernem3.TextValue = m_Setting.com_sensernem3;
            com_sensertyp3.TextValue = m_Setting.com_sensertyp3;
            jhv3.TextValue = m_Setting.jhv3;
            com_senserstart3.TextValue = m_Setting.com_senserstart3;
            com_vnem4.TextValue = m_Setting.com_vnem4;
            com_inem4.TextValue = m_Setting.com_inem4;
            com_sensernem4.TextValue = m_Setting.com_sensernem4;
            com_sensertyp4.TextValue = m_Setting.com_sensertyp4;
            jhv4.TextValue = m_Setting.jhv4;
            com_senserstart4.TextValue = m_Setting.com_senserstart4;
        }

        /// <summary>
        /// Disposes the designer container when called explicitly, then lets Form dispose the child
        /// controls.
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
        /// Lays out four columns at x = 12, 214, 416 and 618, each with a label beside a
        /// 100-pixel-wide box; the third and fourth columns hold the four numbered groups. TabIndex
        /// runs from 0 to 89 down each column in turn, ending with OK and Cancel. OK's DialogResult
        /// closes a modally shown dialog after buttonOK_Click has copied the values.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.sta_id = new CellMonitor.IntTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.IPAddress = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.IPMask = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Gateway = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.MacAddress = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Port = new CellMonitor.IntTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ModbusAddress = new CellMonitor.IntTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.clientIPAddress = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.clientport = new CellMonitor.IntTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.rtu_jyw = new CellMonitor.IntTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.clientdnName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.Station_ID_Str = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.intyp_ctrl = new CellMonitor.IntTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.warning_stop_start = new CellMonitor.IntTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.sta_type = new CellMonitor.IntTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.StringNum = new CellMonitor.IntTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cy_time1 = new CellMonitor.DoubleTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cy_time2 = new CellMonitor.DoubleTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cy_time3 = new CellMonitor.IntTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.jhcontro = new CellMonitor.IntTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.com_vnem1 = new CellMonitor.IntTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.com_inem1 = new CellMonitor.IntTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.com_sensernem1 = new CellMonitor.IntTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.com_sensertyp1 = new CellMonitor.IntTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.jhv1 = new CellMonitor.DoubleTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.com_senserstart1 = new CellMonitor.IntTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.com_vnem2 = new CellMonitor.IntTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.com_inem2 = new CellMonitor.IntTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.com_sensernem2 = new CellMonitor.IntTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.com_sensertyp2 = new CellMonitor.IntTextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.jhv2 = new CellMonitor.DoubleTextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.com_senserstart2 = new CellMonitor.IntTextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.com_vnem3 = new CellMonitor.IntTextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.com_inem3 = new CellMonitor.IntTextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.com_sensernem3 = new CellMonitor.IntTextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.com_sensertyp3 = new CellMonitor.IntTextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.jhv3 = new CellMonitor.DoubleTextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.com_senserstart3 = new CellMonitor.IntTextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.com_vnem4 = new CellMonitor.IntTextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.com_inem4 = new CellMonitor.IntTextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.com_sensernem4 = new CellMonitor.IntTextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.com_sensertyp4 = new CellMonitor.IntTextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.jhv4 = new CellMonitor.DoubleTextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.com_senserstart4 = new CellMonitor.IntTextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "装置名称";
            // 
            // sta_id
            // 
            this.sta_id.Location = new System.Drawing.Point(106, 15);
            this.sta_id.Name = "sta_id";
            this.sta_id.Size = new System.Drawing.Size(100, 21);
            this.sta_id.TabIndex = 1;
            this.sta_id.Text = "0";
            this.sta_id.TextValue = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "IP地址";
            // 
            // IPAddress
            // 
            this.IPAddress.Location = new System.Drawing.Point(106, 42);
            this.IPAddress.Name = "IPAddress";
            this.IPAddress.Size = new System.Drawing.Size(100, 21);
            this.IPAddress.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "子网掩码";
            // 
            // IPMask
            // 
            this.IPMask.Location = new System.Drawing.Point(106, 69);
            this.IPMask.Name = "IPMask";
            this.IPMask.Size = new System.Drawing.Size(100, 21);
            this.IPMask.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "网关";
            // 
            // Gateway
            // 
            this.Gateway.Location = new System.Drawing.Point(106, 96);
            this.Gateway.Name = "Gateway";
            this.Gateway.Size = new System.Drawing.Size(100, 21);
            this.Gateway.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "MAC地址";
            // 
            // MacAddress
            // 
            this.MacAddress.Location = new System.Drawing.Point(106, 123);
            this.MacAddress.Name = "MacAddress";
            this.MacAddress.Size = new System.Drawing.Size(100, 21);
            this.MacAddress.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 153);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "通讯端口";
            // 
            // Port
            // 
            this.Port.Location = new System.Drawing.Point(106, 150);
            this.Port.Name = "Port";
            this.Port.Size = new System.Drawing.Size(100, 21);
            this.Port.TabIndex = 11;
            this.Port.Text = "0";
            this.Port.TextValue = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 180);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "从机地址";
            // 
            // ModbusAddress
            // 
            this.ModbusAddress.Location = new System.Drawing.Point(106, 177);
            this.ModbusAddress.Name = "ModbusAddress";
            this.ModbusAddress.Size = new System.Drawing.Size(100, 21);
            this.ModbusAddress.TabIndex = 13;
            this.ModbusAddress.Text = "0";
            this.ModbusAddress.TextValue = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 207);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "客户端IP";
            // 
            // clientIPAddress
            // 
            this.clientIPAddress.Location = new System.Drawing.Point(106, 204);
            this.clientIPAddress.Name = "clientIPAddress";
            this.clientIPAddress.Size = new System.Drawing.Size(100, 21);
            this.clientIPAddress.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 234);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "客户端端口";
            // 
            // clientport
            // 
            this.clientport.Location = new System.Drawing.Point(106, 231);
            this.clientport.Name = "clientport";
            this.clientport.Size = new System.Drawing.Size(100, 21);
            this.clientport.TabIndex = 17;
            this.clientport.Text = "0";
            this.clientport.TextValue = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 261);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "从机校验位";
            // 
            // rtu_jyw
            // 
            this.rtu_jyw.Location = new System.Drawing.Point(106, 258);
            this.rtu_jyw.Name = "rtu_jyw";
            this.rtu_jyw.Size = new System.Drawing.Size(100, 21);
            this.rtu_jyw.TabIndex = 19;
            this.rtu_jyw.Text = "0";
            this.rtu_jyw.TextValue = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 288);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(92, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "客户端域名";
            // 
            // clientdnName
            // 
            this.clientdnName.Location = new System.Drawing.Point(106, 285);
            this.clientdnName.Name = "clientdnName";
            this.clientdnName.Size = new System.Drawing.Size(100, 21);
            this.clientdnName.TabIndex = 21;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(214, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(92, 12);
            this.label12.TabIndex = 22;
            this.label12.Text = "站号";
            // 
            // Station_ID_Str
            // 
            this.Station_ID_Str.Location = new System.Drawing.Point(308, 15);
            this.Station_ID_Str.Name = "Station_ID_Str";
            this.Station_ID_Str.Size = new System.Drawing.Size(100, 21);
            this.Station_ID_Str.TabIndex = 23;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(214, 45);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(92, 12);
            this.label13.TabIndex = 24;
            this.label13.Text = "输入类型控制";
            // 
            // intyp_ctrl
            // 
            this.intyp_ctrl.Location = new System.Drawing.Point(308, 42);
            this.intyp_ctrl.Name = "intyp_ctrl";
            this.intyp_ctrl.Size = new System.Drawing.Size(100, 21);
            this.intyp_ctrl.TabIndex = 25;
            this.intyp_ctrl.Text = "0";
            this.intyp_ctrl.TextValue = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(214, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(92, 12);
            this.label14.TabIndex = 26;
            this.label14.Text = "告警启停";
            // 
            // warning_stop_start
            // 
            this.warning_stop_start.Location = new System.Drawing.Point(308, 69);
            this.warning_stop_start.Name = "warning_stop_start";
            this.warning_stop_start.Size = new System.Drawing.Size(100, 21);
            this.warning_stop_start.TabIndex = 27;
            this.warning_stop_start.Text = "0";
            this.warning_stop_start.TextValue = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(214, 99);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(92, 12);
            this.label15.TabIndex = 28;
            this.label15.Text = "装置类型";
            // 
            // sta_type
            // 
            this.sta_type.Location = new System.Drawing.Point(308, 96);
            this.sta_type.Name = "sta_type";
            this.sta_type.Size = new System.Drawing.Size(100, 21);
            this.sta_type.TabIndex = 29;
            this.sta_type.Text = "0";
            this.sta_type.TextValue = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(214, 126);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(92, 12);
            this.label16.TabIndex = 30;
            this.label16.Text = "电池组数";
            // 
            // StringNum
            // 
            this.StringNum.Location = new System.Drawing.Point(308, 123);
            this.StringNum.Name = "StringNum";
            this.StringNum.Size = new System.Drawing.Size(100, 21);
            this.StringNum.TabIndex = 31;
            this.StringNum.Text = "0";
            this.StringNum.TextValue = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(214, 153);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(92, 12);
            this.label17.TabIndex = 32;
            this.label17.Text = "采样时间1";
            // 
            // cy_time1
            // 
            this.cy_time1.Location = new System.Drawing.Point(308, 150);
            this.cy_time1.Name = "cy_time1";
            this.cy_time1.Size = new System.Drawing.Size(100, 21);
            this.cy_time1.TabIndex = 33;
            this.cy_time1.Text = "0";
            this.cy_time1.TextValue = 0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(214, 180);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(92, 12);
            this.label18.TabIndex = 34;
            this.label18.Text = "采样时间2";
            // 
            // cy_time2
            // 
            this.cy_time2.Location = new System.Drawing.Point(308, 177);
            this.cy_time2.Name = "cy_time2";
            this.cy_time2.Size = new System.Drawing.Size(100, 21);
            this.cy_time2.TabIndex = 35;
            this.cy_time2.Text = "0";
            this.cy_time2.TextValue = 0;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(214, 207);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(92, 12);
            this.label19.TabIndex = 36;
            this.label19.Text = "采样时间3";
            // 
            // cy_time3
            // 
            this.cy_time3.Location = new System.Drawing.Point(308, 204);
            this.cy_time3.Name = "cy_time3";
            this.cy_time3.Size = new System.Drawing.Size(100, 21);
            this.cy_time3.TabIndex = 37;
            this.cy_time3.Text = "0";
            this.cy_time3.TextValue = 0;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(214, 234);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(92, 12);
            this.label20.TabIndex = 38;
            this.label20.Text = "均衡控制";
            // 
            // jhcontro
            // 
            this.jhcontro.Location = new System.Drawing.Point(308, 231);
            this.jhcontro.Name = "jhcontro";
            this.jhcontro.Size = new System.Drawing.Size(100, 21);
            this.jhcontro.TabIndex = 39;
            this.jhcontro.Text = "0";
            this.jhcontro.TextValue = 0;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(416, 18);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(92, 12);
            this.label21.TabIndex = 40;
            this.label21.Text = "SBUS1电压数";
            // 
            // com_vnem1
            // 
            this.com_vnem1.Location = new System.Drawing.Point(510, 15);
            this.com_vnem1.Name = "com_vnem1";
            this.com_vnem1.Size = new System.Drawing.Size(100, 21);
            this.com_vnem1.TabIndex = 41;
            this.com_vnem1.Text = "0";
            this.com_vnem1.TextValue = 0;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(416, 45);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(92, 12);
            this.label22.TabIndex = 42;
            this.label22.Text = "SBUS1电流数";
            // 
            // com_inem1
            // 
            this.com_inem1.Location = new System.Drawing.Point(510, 42);
            this.com_inem1.Name = "com_inem1";
            this.com_inem1.Size = new System.Drawing.Size(100, 21);
            this.com_inem1.TabIndex = 43;
            this.com_inem1.Text = "0";
            this.com_inem1.TextValue = 0;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(416, 72);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(92, 12);
            this.label23.TabIndex = 44;
            this.label23.Text = "SBUS1传感器数";
            // 
            // com_sensernem1
            // 
            this.com_sensernem1.Location = new System.Drawing.Point(510, 69);
            this.com_sensernem1.Name = "com_sensernem1";
            this.com_sensernem1.Size = new System.Drawing.Size(100, 21);
            this.com_sensernem1.TabIndex = 45;
            this.com_sensernem1.Text = "0";
            this.com_sensernem1.TextValue = 0;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(416, 99);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(92, 12);
            this.label24.TabIndex = 46;
            this.label24.Text = "SBUS1传感器类型";
            // 
            // com_sensertyp1
            // 
            this.com_sensertyp1.Location = new System.Drawing.Point(510, 96);
            this.com_sensertyp1.Name = "com_sensertyp1";
            this.com_sensertyp1.Size = new System.Drawing.Size(100, 21);
            this.com_sensertyp1.TabIndex = 47;
            this.com_sensertyp1.Text = "0";
            this.com_sensertyp1.TextValue = 0;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(416, 126);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(92, 12);
            this.label25.TabIndex = 48;
            this.label25.Text = "SBUS1均衡电压/V";
            // 
            // jhv1
            // 
            this.jhv1.Location = new System.Drawing.Point(510, 123);
            this.jhv1.Name = "jhv1";
            this.jhv1.Size = new System.Drawing.Size(100, 21);
            this.jhv1.TabIndex = 49;
            this.jhv1.Text = "0";
            this.jhv1.TextValue = 0;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(416, 153);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(92, 12);
            this.label26.TabIndex = 50;
            this.label26.Text = "SBUS1传感器起始";
            // 
            // com_senserstart1
            // 
            this.com_senserstart1.Location = new System.Drawing.Point(510, 150);
            this.com_senserstart1.Name = "com_senserstart1";
            this.com_senserstart1.Size = new System.Drawing.Size(100, 21);
            this.com_senserstart1.TabIndex = 51;
            this.com_senserstart1.Text = "0";
            this.com_senserstart1.TextValue = 0;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(416, 180);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(92, 12);
            this.label27.TabIndex = 52;
            this.label27.Text = "SBUS2电压数";
            // 
            // com_vnem2
            // 
            this.com_vnem2.Location = new System.Drawing.Point(510, 177);
            this.com_vnem2.Name = "com_vnem2";
            this.com_vnem2.Size = new System.Drawing.Size(100, 21);
            this.com_vnem2.TabIndex = 53;
            this.com_vnem2.Text = "0";
            this.com_vnem2.TextValue = 0;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(416, 207);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(92, 12);
            this.label28.TabIndex = 54;
            this.label28.Text = "SBUS2电流数";
            // 
            // com_inem2
            // 
            this.com_inem2.Location = new System.Drawing.Point(510, 204);
            this.com_inem2.Name = "com_inem2";
            this.com_inem2.Size = new System.Drawing.Size(100, 21);
            this.com_inem2.TabIndex = 55;
            this.com_inem2.Text = "0";
            this.com_inem2.TextValue = 0;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(416, 234);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(92, 12);
            this.label29.TabIndex = 56;
            this.label29.Text = "SBUS2传感器数";
            // 
            // com_sensernem2
            // 
            this.com_sensernem2.Location = new System.Drawing.Point(510, 231);
            this.com_sensernem2.Name = "com_sensernem2";
            this.com_sensernem2.Size = new System.Drawing.Size(100, 21);
            this.com_sensernem2.TabIndex = 57;
            this.com_sensernem2.Text = "0";
            this.com_sensernem2.TextValue = 0;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(416, 261);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(92, 12);
            this.label30.TabIndex = 58;
            this.label30.Text = "SBUS2传感器类型";
            // 
            // com_sensertyp2
            // 
            this.com_sensertyp2.Location = new System.Drawing.Point(510, 258);
            this.com_sensertyp2.Name = "com_sensertyp2";
            this.com_sensertyp2.Size = new System.Drawing.Size(100, 21);
            this.com_sensertyp2.TabIndex = 59;
            this.com_sensertyp2.Text = "0";
            this.com_sensertyp2.TextValue = 0;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(416, 288);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(92, 12);
            this.label31.TabIndex = 60;
            this.label31.Text = "SBUS2均衡电压/V";
            // 
            // jhv2
            // 
            this.jhv2.Location = new System.Drawing.Point(510, 285);
            this.jhv2.Name = "jhv2";
            this.jhv2.Size = new System.Drawing.Size(100, 21);
            this.jhv2.TabIndex = 61;
            this.jhv2.Text = "0";
            this.jhv2.TextValue = 0;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(416, 315);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(92, 12);
            this.label32.TabIndex = 62;
            this.label32.Text = "SBUS2传感器起始";
            // 
            // com_senserstart2
            // 
            this.com_senserstart2.Location = new System.Drawing.Point(510, 312);
            this.com_senserstart2.Name = "com_senserstart2";
            this.com_senserstart2.Size = new System.Drawing.Size(100, 21);
            this.com_senserstart2.TabIndex = 63;
            this.com_senserstart2.Text = "0";
            this.com_senserstart2.TextValue = 0;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(618, 18);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(92, 12);
            this.label33.TabIndex = 64;
            this.label33.Text = "SBUS3电压数";
            // 
            // com_vnem3
            // 
            this.com_vnem3.Location = new System.Drawing.Point(712, 15);
            this.com_vnem3.Name = "com_vnem3";
            this.com_vnem3.Size = new System.Drawing.Size(100, 21);
            this.com_vnem3.TabIndex = 65;
            this.com_vnem3.Text = "0";
            this.com_vnem3.TextValue = 0;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(618, 45);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(92, 12);
            this.label34.TabIndex = 66;
            this.label34.Text = "SBUS3电流数";
            // 
            // com_inem3
            // 
            this.com_inem3.Location = new System.Drawing.Point(712, 42);
            this.com_inem3.Name = "com_inem3";
            this.com_inem3.Size = new System.Drawing.Size(100, 21);
            this.com_inem3.TabIndex = 67;
            this.com_inem3.Text = "0";
            this.com_inem3.TextValue = 0;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(618, 72);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(92, 12);
            this.label35.TabIndex = 68;
            this.label35.Text = "SBUS3传感器数";
            // 
            // com_sensernem3
            // 
            this.com_sensernem3.Location = new System.Drawing.Point(712, 69);
            this.com_sensernem3.Name = "com_sensernem3";
            this.com_sensernem3.Size = new System.Drawing.Size(100, 21);
            this.com_sensernem3.TabIndex = 69;
            this.com_sensernem3.Text = "0";
            this.com_sensernem3.TextValue = 0;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(618, 99);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(92, 12);
            this.label36.TabIndex = 70;
            this.label36.Text = "SBUS3传感器类型";
            // 
            // com_sensertyp3
            // 
            this.com_sensertyp3.Location = new System.Drawing.Point(712, 96);
            this.com_sensertyp3.Name = "com_sensertyp3";
            this.com_sensertyp3.Size = new System.Drawing.Size(100, 21);
            this.com_sensertyp3.TabIndex = 71;
            this.com_sensertyp3.Text = "0";
            this.com_sensertyp3.TextValue = 0;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(618, 126);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(92, 12);
            this.label37.TabIndex = 72;
            this.label37.Text = "SBUS3均衡电压/V";
            // 
            // jhv3
            // 
            this.jhv3.Location = new System.Drawing.Point(712, 123);
            this.jhv3.Name = "jhv3";
            this.jhv3.Size = new System.Drawing.Size(100, 21);
            this.jhv3.TabIndex = 73;
            this.jhv3.Text = "0";
            this.jhv3.TextValue = 0;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(618, 153);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(92, 12);
            this.label38.TabIndex = 74;
            this.label38.Text = "SBUS3传感器起始";
            // 
            // com_senserstart3
            // 
            this.com_senserstart3.Location = new System.Drawing.Point(712, 150);
            this.com_senserstart3.Name = "com_senserstart3";
            this.com_senserstart3.Size = new System.Drawing.Size(100, 21);
            this.com_senserstart3.TabIndex = 75;
            this.com_senserstart3.Text = "0";
            this.com_senserstart3.TextValue = 0;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(618, 180);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(92, 12);
            this.label39.TabIndex = 76;
            this.label39.Text = "SBUS4电压数";
            // 
            // com_vnem4
            // 
            this.com_vnem4.Location = new System.Drawing.Point(712, 177);
            this.com_vnem4.Name = "com_vnem4";
            this.com_vnem4.Size = new System.Drawing.Size(100, 21);
            this.com_vnem4.TabIndex = 77;
            this.com_vnem4.Text = "0";
            this.com_vnem4.TextValue = 0;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(618, 207);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(92, 12);
            this.label40.TabIndex = 78;
            this.label40.Text = "SBUS4电流数";
            // 
            // com_inem4
            // 
            this.com_inem4.Location = new System.Drawing.Point(712, 204);
            this.com_inem4.Name = "com_inem4";
            this.com_inem4.Size = new System.Drawing.Size(100, 21);
            this.com_inem4.TabIndex = 79;
            this.com_inem4.Text = "0";
            this.com_inem4.TextValue = 0;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(618, 234);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(92, 12);
            this.label41.TabIndex = 80;
            this.label41.Text = "SBUS4传感器数";
            // 
            // com_sensernem4
            // 
            this.com_sensernem4.Location = new System.Drawing.Point(712, 231);
            this.com_sensernem4.Name = "com_sensernem4";
            this.com_sensernem4.Size = new System.Drawing.Size(100, 21);
            this.com_sensernem4.TabIndex = 81;
            this.com_sensernem4.Text = "0";
            this.com_sensernem4.TextValue = 0;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(618, 261);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(92, 12);
            this.label42.TabIndex = 82;
            this.label42.Text = "SBUS4传感器类型";
            // 
            // com_sensertyp4
            // 
            this.com_sensertyp4.Location = new System.Drawing.Point(712, 258);
            this.com_sensertyp4.Name = "com_sensertyp4";
            this.com_sensertyp4.Size = new System.Drawing.Size(100, 21);
            this.com_sensertyp4.TabIndex = 83;
            this.com_sensertyp4.Text = "0";
            this.com_sensertyp4.TextValue = 0;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(618, 288);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(92, 12);
            this.label43.TabIndex = 84;
            this.label43.Text = "SBUS4均衡电压/V";
            // 
            // jhv4
            // 
            this.jhv4.Location = new System.Drawing.Point(712, 285);
            this.jhv4.Name = "jhv4";
            this.jhv4.Size = new System.Drawing.Size(100, 21);
            this.jhv4.TabIndex = 85;
            this.jhv4.Text = "0";
            this.jhv4.TextValue = 0;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(618, 315);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(92, 12);
            this.label44.TabIndex = 86;
            this.label44.Text = "SBUS4传感器起始";
            // 
            // com_senserstart4
            // 
            this.com_senserstart4.Location = new System.Drawing.Point(712, 312);
            this.com_senserstart4.Name = "com_senserstart4";
            this.com_senserstart4.Size = new System.Drawing.Size(100, 21);
            this.com_senserstart4.TabIndex = 87;
            this.com_senserstart4.Text = "0";
            this.com_senserstart4.TextValue = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(330, 349);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 88;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(420, 349);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 89;
            this.buttonCancel.Text = "取消";
            // 
            // ModifyStationSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 387);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sta_id);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.IPAddress);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.IPMask);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Gateway);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.MacAddress);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.Port);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.ModbusAddress);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.clientIPAddress);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.clientport);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.rtu_jyw);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.clientdnName);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.Station_ID_Str);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.intyp_ctrl);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.warning_stop_start);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.sta_type);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.StringNum);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.cy_time1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cy_time2);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.cy_time3);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.jhcontro);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.com_vnem1);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.com_inem1);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.com_sensernem1);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.com_sensertyp1);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.jhv1);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.com_senserstart1);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.com_vnem2);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.com_inem2);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.com_sensernem2);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.com_sensertyp2);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.jhv2);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.com_senserstart2);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.com_vnem3);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.com_inem3);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.com_sensernem3);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.com_sensertyp3);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.jhv3);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.com_senserstart3);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.com_vnem4);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.com_inem4);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.com_sensernem4);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.com_sensertyp4);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.jhv4);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.com_senserstart4);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ModifyStationSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改监测装置定值";
            this.Load += new System.EventHandler(this.ModifyStationSettingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
