/*
 * Shows a fixed-size dialog for reviewing and editing a battery string's settings held in a
 * CDeviceString. The constructor keeps the device and builds the controls. When the form loads,
 * each setting is copied from the device into its paired numeric text box. Clicking OK copies
 * every box back onto the matching device field. Cancel has no handler, so closing with it leaves
 * the device fields as they were. The caller tells the two outcomes apart by the DialogResult each
 * button sets.
 */
using System;
using System.Windows.Forms;

namespace ModbusLinker
{
    /// <summary>
    /// Dialog for editing a CDeviceString's 41 settings. The device is changed in place only when
    /// 确定 is clicked; the caller writes it to the station.
    /// </summary>
    public class ModifyStringSettingForm : Form
    {
        /// <summary>
        /// The device given to the constructor; ModifyStringSettingForm_Load reads from it and
        /// buttonOK_Click writes to it.
        /// </summary>
        CDeviceString m_Device;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        /// <summary>
        /// IntTextBox is used for the whole-number settings, such as counts, port numbers,
        /// addresses, the two type codes and the three into_ parts. Each box is paired with the
        /// label declared right after it.
        /// </summary>
        private CellMonitor.IntTextBox bat_num;
        private System.Windows.Forms.Label label1;
        private CellMonitor.IntTextBox bat_cencorcom1;
        private System.Windows.Forms.Label label2;
        private CellMonitor.IntTextBox bat_cencoraddr1;
        private System.Windows.Forms.Label label3;
        private CellMonitor.IntTextBox bat_cencornum1;
        private System.Windows.Forms.Label label4;
        private CellMonitor.IntTextBox bat_cencorcom2;
        private System.Windows.Forms.Label label5;
        private CellMonitor.IntTextBox bat_cencoraddr2;
        private System.Windows.Forms.Label label6;
        private CellMonitor.IntTextBox bat_cencornum2;
        private System.Windows.Forms.Label label7;
        private CellMonitor.IntTextBox str_currcom;
        private System.Windows.Forms.Label label8;
        private CellMonitor.IntTextBox str_curraddr;
        private System.Windows.Forms.Label label9;
        private CellMonitor.IntTextBox str_currnum;
        private System.Windows.Forms.Label label10;
        private CellMonitor.IntTextBox str_volcom;
        private System.Windows.Forms.Label label11;
        private CellMonitor.IntTextBox str_voladdr;
        private System.Windows.Forms.Label label12;
        private CellMonitor.IntTextBox str_volnum;
        private System.Windows.Forms.Label label13;
        private CellMonitor.IntTextBox CellType;
        private System.Windows.Forms.Label label14;
        private CellMonitor.IntTextBox ModuleType;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// CellCapacity, RatedImpedance and every setting from MaxCellVol1 onward use
        /// DoubleTextBox. Together with the three into_ fields in between, which stay IntTextBox,
        /// this gives 18 integer boxes and 23 double boxes.
        /// </summary>
        private CellMonitor.DoubleTextBox CellCapacity;
        private System.Windows.Forms.Label label16;
        private CellMonitor.DoubleTextBox RatedImpedance;
        private System.Windows.Forms.Label label17;
        private CellMonitor.IntTextBox into_ym;
        private System.Windows.Forms.Label label18;
        private CellMonitor.IntTextBox into_dh;
        private System.Windows.Forms.Label label19;
        private CellMonitor.IntTextBox into_ms;
        private System.Windows.Forms.Label label20;
        private CellMonitor.DoubleTextBox MaxCellVol1;
        private System.Windows.Forms.Label label21;
        private CellMonitor.DoubleTextBox MinCellVol1;
        private System.Windows.Forms.Label label22;
        private CellMonitor.DoubleTextBox MaxCellTemp;
        private System.Windows.Forms.Label label23;
        private CellMonitor.DoubleTextBox MinCellTemp;
        private System.Windows.Forms.Label label24;
        private CellMonitor.DoubleTextBox MaxCellRes;
        private System.Windows.Forms.Label label25;
        private CellMonitor.DoubleTextBox MinCellRes;
        private System.Windows.Forms.Label label26;
        private CellMonitor.DoubleTextBox MinCellCap;
        private System.Windows.Forms.Label label27;
        private CellMonitor.DoubleTextBox MaxDeltaVol;
        private System.Windows.Forms.Label label28;
        private CellMonitor.DoubleTextBox MaxDischargeCur;
        private System.Windows.Forms.Label label29;
        private CellMonitor.DoubleTextBox MinDischargeCur;
        private System.Windows.Forms.Label label30;
        private CellMonitor.DoubleTextBox MaxChargeCur;
        private System.Windows.Forms.Label label31;
        private CellMonitor.DoubleTextBox MinChargeCur;
        private System.Windows.Forms.Label label32;
        private CellMonitor.DoubleTextBox MaxFloatCur;
        private System.Windows.Forms.Label label33;
        private CellMonitor.DoubleTextBox MaxTotalVol;
        private System.Windows.Forms.Label label34;
        private CellMonitor.DoubleTextBox MinTotalVol;
        private System.Windows.Forms.Label label35;
        private CellMonitor.DoubleTextBox MaxRipple;
        private System.Windows.Forms.Label label36;
        private CellMonitor.DoubleTextBox tr_ratiores;
        private System.Windows.Forms.Label label37;
        private CellMonitor.DoubleTextBox Res_SloCha_Control;
        private System.Windows.Forms.Label label38;
        private CellMonitor.DoubleTextBox Res_SloCha_Coefficient;
        private System.Windows.Forms.Label label39;
        private CellMonitor.DoubleTextBox tr_offres;
        private System.Windows.Forms.Label label40;
        private CellMonitor.DoubleTextBox loati_ratio;
        private System.Windows.Forms.Label label41;
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The device is stored before the controls are built, but the boxes still show the
        /// designer's 0 until Load runs. A null device is accepted here, yet it makes Load throw
        /// NullReferenceException on its first m_Device access.
        /// </summary>
        public ModifyStringSettingForm(CDeviceString device)
        {
            m_Device = device;
            InitializeComponent();
        }

        /// <summary>
        /// Copies all boxes onto the device one field at a time, in the same order as Load. Nothing
        /// is compared or range-checked here, so whatever each box's TextValue returns is stored as
        /// is. buttonOK's DialogResult is OK, so a modal ShowDialog ends with OK after this handler
        /// returns. Adding a setting needs a device field, a line here, a matching line in Load and
        /// a label and box in InitializeComponent; missing any of these leaves that setting unshown
        /// or unsaved.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            m_Device.bat_num = bat_num.TextValue;
            m_Device.bat_cencorcom1 = bat_cencorcom1.TextValue;
            m_Device.bat_cencoraddr1 = bat_cencoraddr1.TextValue;
            m_Device.bat_cencornum1 = bat_cencornum1.TextValue;
            m_Device.bat_cencorcom2 = bat_cencorcom2.TextValue;
            m_Device.bat_cencoraddr2 = bat_cencoraddr2.TextValue;
            m_Device.bat_cencornum2 = bat_cencornum2.TextValue;
            m_Device.str_currcom = str_currcom.TextValue;
            m_Device.str_curraddr = str_curraddr.TextValue;
            m_Device.str_currnum = str_currnum.TextValue;
            m_Device.str_volcom = str_volcom.TextValue;
            m_Device.str_voladdr = str_voladdr.TextValue;
            m_Device.str_volnum = str_volnum.TextValue;
            m_Device.CellType = CellType.TextValue;
            m_Device.ModuleType = ModuleType.TextValue;
            m_Device.CellCapacity = CellCapacity.TextValue;
            m_Device.RatedImpedance = RatedImpedance.TextValue;
            m_Device.into_ym = into_ym.TextValue;
            m_Device.into_dh = into_dh.TextValue;
            m_Device.into_ms = into_ms.TextValue;
            m_Device.MaxCellVol1 = MaxCellVol1.TextValue;
            m_Device.MinCellVol1 = MinCellVol1.TextValue;
            m_Device.MaxCellTemp = MaxCellTemp.TextValue;
            m_Device.MinCellTemp = MinCellTemp.TextValue;
            m_Device.MaxCellRes = MaxCellRes.TextValue;
            m_Device.MinCellRes = MinCellRes.TextValue;
            m_Device.MinCellCap = MinCellCap.TextValue;
            m_Device.MaxDeltaVol = MaxDeltaVol.TextValue;
            m_Device.MaxDischargeCur = MaxDischargeCur.TextValue;
            m_Device.MinDischargeCur = MinDischargeCur.TextValue;
            m_Device.MaxChargeCur = MaxChargeCur.TextValue;
            m_Device.MinChargeCur = MinChargeCur.TextValue;
            m_Device.MaxFloatCur = MaxFloatCur.TextValue;
            m_Device.MaxTotalVol = MaxTotalVol.TextValue;
            m_Device.MinTotalVol = MinTotalVol.TextValue;
            m_Device.MaxRipple = MaxRipple.TextValue;
            m_Device.tr_ratiores = tr_ratiores.TextValue;
            m_Device.Res_SloCha_Control = Res_SloCha_Control.TextValue;
            m_Device.Res_SloCha_Coefficient = Res_SloCha_Coefficient.TextValue;
            m_Device.tr_offres = tr_offres.TextValue;
            m_Device.loati_ratio = loati_ratio.TextValue;
        }

        /// <summary>
        /// Runs once, when the form is first shown, which is always after the constructor has set
        /// m_Device. It overwrites the designer's 0 in every box with the device's current value.
        /// Edits made afterwards live only in the boxes until OK is clicked.
        /// </summary>
        private void ModifyStringSettingForm_Load(object sender, EventArgs e)
        {
            bat_num.TextValue = m_Device.bat_num;
            bat_cencorcom1.TextValue = m_Device.bat_cencorcom1;
            bat_cencoraddr1.TextValue = m_Device.bat_cencoraddr1;
            bat_cencornum1.TextValue = m_Device.bat_cencornum1;
            bat_cencorcom2.TextValue = m_Device.bat_cencorcom2;
            bat_cencoraddr2.TextValue = m_Device.bat_cencoraddr2;
            bat_cencornum2.TextValue = m_Device.bat_cencornum2;
            str_currcom.TextValue = m_Device.str_currcom;
            str_curraddr.TextValue = m_Device.str_curraddr;
            str_currnum.TextValue = m_Device.str_currnum;
            str_volcom.TextValue = m_Device.str_volcom;
            str_voladdr.TextValue = m_Device.str_voladdr;
            str_volnum.TextValue = m_Device.str_volnum;
            CellType.TextValue = m_Device.CellType;
            ModuleType.TextValue = m_Device.ModuleType;
            CellCapacity.TextValue = m_Device.CellCapacity;
            RatedImpedance.TextValue = m_Device.RatedImpedance;
            into_ym.TextValue = m_Device.into_ym;
            into_dh.TextValue = m_Device.into_dh;
            into_ms.TextValue = m_Device.into_ms;
            MaxCellVol1.TextValue = m_Device.MaxCellVol1;
            MinCellVol1.TextValue = m_Device.MinCellVol1;
            MaxCellTemp.TextValue = m_Device.MaxCellTemp;
            MinCellTemp.TextValue = m_Device.MinCellTemp;
            MaxCellRes.TextValue = m_Device.MaxCellRes;
            MinCellRes.TextValue = m_Device.MinCellRes;
            MinCellCap.TextValue = m_Device.MinCellCap;
            MaxDeltaVol.TextValue = m_Device.MaxDeltaVol;
            MaxDischargeCur.TextValue = m_Device.MaxDischargeCur;
            MinDischargeCur.TextValue = m_Device.MinDischargeCur;
            MaxChargeCur.TextValue = m_Device.MaxChargeCur;
            MinChargeCur.TextValue = m_Device.MinChargeCur;
            MaxFloatCur.TextValue = m_Device.MaxFloatCur;
            MaxTotalVol.TextValue = m_Device.MaxTotalVol;
            MinTotalVol.TextValue = m_Device.MinTotalVol;
            MaxRipple.TextValue = m_Device.MaxRipple;
            tr_ratiores.TextValue = m_Device.tr_ratiores;
            Res_SloCha_Control.TextValue = m_Device.Res_SloCha_Control;
            Res_SloCha_Coefficient.TextValue = m_Device.Res_SloCha_Coefficient;
            tr_offres.TextValue = m_Device.tr_offres;
            loati_ratio.TextValue = m_Device.loati_ratio;
        }

        /// <summary>
        /// The container is disposed only on an explicit dispose (disposing true) and only when it
        /// exists; the base Form always gets the call, so its controls are released either way.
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
        /// Lays out three columns of label and box pairs. Labels sit at x 15, 270 and 525, with
        /// boxes 125 px to their right at 140, 395 and 650. Rows start at y 20 and step 27 px, so
        /// the last row of the first column is at 20 + 13×27 = 371. The first two columns hold 14
        /// pairs and the third holds 13, making 41. Tab order gives labels even numbers and boxes
        /// odd numbers from 0 to 81, then OK 82 and Cancel 83. The Load handler is attached here,
        /// so it only fires for forms built through this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.bat_num = new CellMonitor.IntTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bat_cencorcom1 = new CellMonitor.IntTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.bat_cencoraddr1 = new CellMonitor.IntTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bat_cencornum1 = new CellMonitor.IntTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.bat_cencorcom2 = new CellMonitor.IntTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.bat_cencoraddr2 = new CellMonitor.IntTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.bat_cencornum2 = new CellMonitor.IntTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.str_currcom = new CellMonitor.IntTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.str_curraddr = new CellMonitor.IntTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.str_currnum = new CellMonitor.IntTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.str_volcom = new CellMonitor.IntTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.str_voladdr = new CellMonitor.IntTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.str_volnum = new CellMonitor.IntTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.CellType = new CellMonitor.IntTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ModuleType = new CellMonitor.IntTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.CellCapacity = new CellMonitor.DoubleTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.RatedImpedance = new CellMonitor.DoubleTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.into_ym = new CellMonitor.IntTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.into_dh = new CellMonitor.IntTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.into_ms = new CellMonitor.IntTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.MaxCellVol1 = new CellMonitor.DoubleTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.MinCellVol1 = new CellMonitor.DoubleTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.MaxCellTemp = new CellMonitor.DoubleTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.MinCellTemp = new CellMonitor.DoubleTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.MaxCellRes = new CellMonitor.DoubleTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.MinCellRes = new CellMonitor.DoubleTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.MinCellCap = new CellMonitor.DoubleTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.MaxDeltaVol = new CellMonitor.DoubleTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.MaxDischargeCur = new CellMonitor.DoubleTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.MinDischargeCur = new CellMonitor.DoubleTextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.MaxChargeCur = new CellMonitor.DoubleTextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.MinChargeCur = new CellMonitor.DoubleTextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.MaxFloatCur = new CellMonitor.DoubleTextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.MaxTotalVol = new CellMonitor.DoubleTextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.MinTotalVol = new CellMonitor.DoubleTextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.MaxRipple = new CellMonitor.DoubleTextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.tr_ratiores = new CellMonitor.DoubleTextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.Res_SloCha_Control = new CellMonitor.DoubleTextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.Res_SloCha_Coefficient = new CellMonitor.DoubleTextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.tr_offres = new CellMonitor.DoubleTextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.loati_ratio = new CellMonitor.DoubleTextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "电池节数";
            // 
            // bat_num
            // 
            this.bat_num.Location = new System.Drawing.Point(140, 20);
            this.bat_num.Name = "bat_num";
            this.bat_num.Size = new System.Drawing.Size(110, 21);
            this.bat_num.TabIndex = 1;
            this.bat_num.Text = "0";
            this.bat_num.TextValue = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "采集模块1串口号";
            // 
            // bat_cencorcom1
            // 
            this.bat_cencorcom1.Location = new System.Drawing.Point(140, 47);
            this.bat_cencorcom1.Name = "bat_cencorcom1";
            this.bat_cencorcom1.Size = new System.Drawing.Size(110, 21);
            this.bat_cencorcom1.TabIndex = 3;
            this.bat_cencorcom1.Text = "0";
            this.bat_cencorcom1.TextValue = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "采集模块1通讯地址";
            // 
            // bat_cencoraddr1
            // 
            this.bat_cencoraddr1.Location = new System.Drawing.Point(140, 74);
            this.bat_cencoraddr1.Name = "bat_cencoraddr1";
            this.bat_cencoraddr1.Size = new System.Drawing.Size(110, 21);
            this.bat_cencoraddr1.TabIndex = 5;
            this.bat_cencoraddr1.Text = "0";
            this.bat_cencoraddr1.TextValue = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "采集模块1数量";
            // 
            // bat_cencornum1
            // 
            this.bat_cencornum1.Location = new System.Drawing.Point(140, 101);
            this.bat_cencornum1.Name = "bat_cencornum1";
            this.bat_cencornum1.Size = new System.Drawing.Size(110, 21);
            this.bat_cencornum1.TabIndex = 7;
            this.bat_cencornum1.Text = "0";
            this.bat_cencornum1.TextValue = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "采集模块2串口号";
            // 
            // bat_cencorcom2
            // 
            this.bat_cencorcom2.Location = new System.Drawing.Point(140, 128);
            this.bat_cencorcom2.Name = "bat_cencorcom2";
            this.bat_cencorcom2.Size = new System.Drawing.Size(110, 21);
            this.bat_cencorcom2.TabIndex = 9;
            this.bat_cencorcom2.Text = "0";
            this.bat_cencorcom2.TextValue = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 159);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "采集模块2通讯地址";
            // 
            // bat_cencoraddr2
            // 
            this.bat_cencoraddr2.Location = new System.Drawing.Point(140, 155);
            this.bat_cencoraddr2.Name = "bat_cencoraddr2";
            this.bat_cencoraddr2.Size = new System.Drawing.Size(110, 21);
            this.bat_cencoraddr2.TabIndex = 11;
            this.bat_cencoraddr2.Text = "0";
            this.bat_cencoraddr2.TextValue = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 186);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "采集模块2数量";
            // 
            // bat_cencornum2
            // 
            this.bat_cencornum2.Location = new System.Drawing.Point(140, 182);
            this.bat_cencornum2.Name = "bat_cencornum2";
            this.bat_cencornum2.Size = new System.Drawing.Size(110, 21);
            this.bat_cencornum2.TabIndex = 13;
            this.bat_cencornum2.Text = "0";
            this.bat_cencornum2.TextValue = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 213);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "组电流采集串口号";
            // 
            // str_currcom
            // 
            this.str_currcom.Location = new System.Drawing.Point(140, 209);
            this.str_currcom.Name = "str_currcom";
            this.str_currcom.Size = new System.Drawing.Size(110, 21);
            this.str_currcom.TabIndex = 15;
            this.str_currcom.Text = "0";
            this.str_currcom.TextValue = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 240);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "组电流采集通讯地址";
            // 
            // str_curraddr
            // 
            this.str_curraddr.Location = new System.Drawing.Point(140, 236);
            this.str_curraddr.Name = "str_curraddr";
            this.str_curraddr.Size = new System.Drawing.Size(110, 21);
            this.str_curraddr.TabIndex = 17;
            this.str_curraddr.Text = "0";
            this.str_curraddr.TextValue = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 267);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "组电流采集数量";
            // 
            // str_currnum
            // 
            this.str_currnum.Location = new System.Drawing.Point(140, 263);
            this.str_currnum.Name = "str_currnum";
            this.str_currnum.Size = new System.Drawing.Size(110, 21);
            this.str_currnum.TabIndex = 19;
            this.str_currnum.Text = "0";
            this.str_currnum.TextValue = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 294);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "组电压采集串口号";
            // 
            // str_volcom
            // 
            this.str_volcom.Location = new System.Drawing.Point(140, 290);
            this.str_volcom.Name = "str_volcom";
            this.str_volcom.Size = new System.Drawing.Size(110, 21);
            this.str_volcom.TabIndex = 21;
            this.str_volcom.Text = "0";
            this.str_volcom.TextValue = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 321);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 12);
            this.label12.TabIndex = 22;
            this.label12.Text = "组电压采集通讯地址";
            // 
            // str_voladdr
            // 
            this.str_voladdr.Location = new System.Drawing.Point(140, 317);
            this.str_voladdr.Name = "str_voladdr";
            this.str_voladdr.Size = new System.Drawing.Size(110, 21);
            this.str_voladdr.TabIndex = 23;
            this.str_voladdr.Text = "0";
            this.str_voladdr.TextValue = 0;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 348);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 12);
            this.label13.TabIndex = 24;
            this.label13.Text = "组电压采集数量";
            // 
            // str_volnum
            // 
            this.str_volnum.Location = new System.Drawing.Point(140, 344);
            this.str_volnum.Name = "str_volnum";
            this.str_volnum.Size = new System.Drawing.Size(110, 21);
            this.str_volnum.TabIndex = 25;
            this.str_volnum.Text = "0";
            this.str_volnum.TextValue = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 375);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 12);
            this.label14.TabIndex = 26;
            this.label14.Text = "电池类型";
            // 
            // CellType
            // 
            this.CellType.Location = new System.Drawing.Point(140, 371);
            this.CellType.Name = "CellType";
            this.CellType.Size = new System.Drawing.Size(110, 21);
            this.CellType.TabIndex = 27;
            this.CellType.Text = "0";
            this.CellType.TextValue = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(270, 24);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(120, 12);
            this.label15.TabIndex = 28;
            this.label15.Text = "采集模块类型";
            // 
            // ModuleType
            // 
            this.ModuleType.Location = new System.Drawing.Point(395, 20);
            this.ModuleType.Name = "ModuleType";
            this.ModuleType.Size = new System.Drawing.Size(110, 21);
            this.ModuleType.TabIndex = 29;
            this.ModuleType.Text = "0";
            this.ModuleType.TextValue = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(270, 51);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(120, 12);
            this.label16.TabIndex = 30;
            this.label16.Text = "电池容量/Ah";
            // 
            // CellCapacity
            // 
            this.CellCapacity.Location = new System.Drawing.Point(395, 47);
            this.CellCapacity.Name = "CellCapacity";
            this.CellCapacity.Size = new System.Drawing.Size(110, 21);
            this.CellCapacity.TabIndex = 31;
            this.CellCapacity.Text = "0";
            this.CellCapacity.TextValue = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(270, 78);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(120, 12);
            this.label17.TabIndex = 32;
            this.label17.Text = "额定内阻";
            // 
            // RatedImpedance
            // 
            this.RatedImpedance.Location = new System.Drawing.Point(395, 74);
            this.RatedImpedance.Name = "RatedImpedance";
            this.RatedImpedance.Size = new System.Drawing.Size(110, 21);
            this.RatedImpedance.TabIndex = 33;
            this.RatedImpedance.Text = "0";
            this.RatedImpedance.TextValue = 0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(270, 105);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(120, 12);
            this.label18.TabIndex = 34;
            this.label18.Text = "投运时间(年月)";
            // 
            // into_ym
            // 
            this.into_ym.Location = new System.Drawing.Point(395, 101);
            this.into_ym.Name = "into_ym";
            this.into_ym.Size = new System.Drawing.Size(110, 21);
            this.into_ym.TabIndex = 35;
            this.into_ym.Text = "0";
            this.into_ym.TextValue = 0;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(270, 132);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(120, 12);
            this.label19.TabIndex = 36;
            this.label19.Text = "投运时间(日时)";
            // 
            // into_dh
            // 
            this.into_dh.Location = new System.Drawing.Point(395, 128);
            this.into_dh.Name = "into_dh";
            this.into_dh.Size = new System.Drawing.Size(110, 21);
            this.into_dh.TabIndex = 37;
            this.into_dh.Text = "0";
            this.into_dh.TextValue = 0;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(270, 159);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(120, 12);
            this.label20.TabIndex = 38;
            this.label20.Text = "投运时间(分秒)";
            // 
            // into_ms
            // 
            this.into_ms.Location = new System.Drawing.Point(395, 155);
            this.into_ms.Name = "into_ms";
            this.into_ms.Size = new System.Drawing.Size(110, 21);
            this.into_ms.TabIndex = 39;
            this.into_ms.Text = "0";
            this.into_ms.TextValue = 0;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(270, 186);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(120, 12);
            this.label21.TabIndex = 40;
            this.label21.Text = "单体电压上限/V";
            // 
            // MaxCellVol1
            // 
            this.MaxCellVol1.Location = new System.Drawing.Point(395, 182);
            this.MaxCellVol1.Name = "MaxCellVol1";
            this.MaxCellVol1.Size = new System.Drawing.Size(110, 21);
            this.MaxCellVol1.TabIndex = 41;
            this.MaxCellVol1.Text = "0";
            this.MaxCellVol1.TextValue = 0;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(270, 213);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(120, 12);
            this.label22.TabIndex = 42;
            this.label22.Text = "单体电压下限/V";
            // 
            // MinCellVol1
            // 
            this.MinCellVol1.Location = new System.Drawing.Point(395, 209);
            this.MinCellVol1.Name = "MinCellVol1";
            this.MinCellVol1.Size = new System.Drawing.Size(110, 21);
            this.MinCellVol1.TabIndex = 43;
            this.MinCellVol1.Text = "0";
            this.MinCellVol1.TextValue = 0;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(270, 240);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(120, 12);
            this.label23.TabIndex = 44;
            this.label23.Text = "单体温度上限/℃";
            // 
            // MaxCellTemp
            // 
            this.MaxCellTemp.Location = new System.Drawing.Point(395, 236);
            this.MaxCellTemp.Name = "MaxCellTemp";
            this.MaxCellTemp.Size = new System.Drawing.Size(110, 21);
            this.MaxCellTemp.TabIndex = 45;
            this.MaxCellTemp.Text = "0";
            this.MaxCellTemp.TextValue = 0;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(270, 267);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(120, 12);
            this.label24.TabIndex = 46;
            this.label24.Text = "单体温度下限/℃";
            // 
            // MinCellTemp
            // 
            this.MinCellTemp.Location = new System.Drawing.Point(395, 263);
            this.MinCellTemp.Name = "MinCellTemp";
            this.MinCellTemp.Size = new System.Drawing.Size(110, 21);
            this.MinCellTemp.TabIndex = 47;
            this.MinCellTemp.Text = "0";
            this.MinCellTemp.TextValue = 0;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(270, 294);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(120, 12);
            this.label25.TabIndex = 48;
            this.label25.Text = "单体内阻上限/mΩ";
            // 
            // MaxCellRes
            // 
            this.MaxCellRes.Location = new System.Drawing.Point(395, 290);
            this.MaxCellRes.Name = "MaxCellRes";
            this.MaxCellRes.Size = new System.Drawing.Size(110, 21);
            this.MaxCellRes.TabIndex = 49;
            this.MaxCellRes.Text = "0";
            this.MaxCellRes.TextValue = 0;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(270, 321);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(120, 12);
            this.label26.TabIndex = 50;
            this.label26.Text = "单体内阻下限/mΩ";
            // 
            // MinCellRes
            // 
            this.MinCellRes.Location = new System.Drawing.Point(395, 317);
            this.MinCellRes.Name = "MinCellRes";
            this.MinCellRes.Size = new System.Drawing.Size(110, 21);
            this.MinCellRes.TabIndex = 51;
            this.MinCellRes.Text = "0";
            this.MinCellRes.TextValue = 0;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(270, 348);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(120, 12);
            this.label27.TabIndex = 52;
            this.label27.Text = "单体容量下限";
            // 
            // MinCellCap
            // 
            this.MinCellCap.Location = new System.Drawing.Point(395, 344);
            this.MinCellCap.Name = "MinCellCap";
            this.MinCellCap.Size = new System.Drawing.Size(110, 21);
            this.MinCellCap.TabIndex = 53;
            this.MinCellCap.Text = "0";
            this.MinCellCap.TextValue = 0;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(270, 375);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(120, 12);
            this.label28.TabIndex = 54;
            this.label28.Text = "单体压差上限/V";
            // 
            // MaxDeltaVol
            // 
            this.MaxDeltaVol.Location = new System.Drawing.Point(395, 371);
            this.MaxDeltaVol.Name = "MaxDeltaVol";
            this.MaxDeltaVol.Size = new System.Drawing.Size(110, 21);
            this.MaxDeltaVol.TabIndex = 55;
            this.MaxDeltaVol.Text = "0";
            this.MaxDeltaVol.TextValue = 0;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(525, 24);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(120, 12);
            this.label29.TabIndex = 56;
            this.label29.Text = "放电电流上限/A";
            // 
            // MaxDischargeCur
            // 
            this.MaxDischargeCur.Location = new System.Drawing.Point(650, 20);
            this.MaxDischargeCur.Name = "MaxDischargeCur";
            this.MaxDischargeCur.Size = new System.Drawing.Size(110, 21);
            this.MaxDischargeCur.TabIndex = 57;
            this.MaxDischargeCur.Text = "0";
            this.MaxDischargeCur.TextValue = 0;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(525, 51);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(120, 12);
            this.label30.TabIndex = 58;
            this.label30.Text = "放电电流下限/A";
            // 
            // MinDischargeCur
            // 
            this.MinDischargeCur.Location = new System.Drawing.Point(650, 47);
            this.MinDischargeCur.Name = "MinDischargeCur";
            this.MinDischargeCur.Size = new System.Drawing.Size(110, 21);
            this.MinDischargeCur.TabIndex = 59;
            this.MinDischargeCur.Text = "0";
            this.MinDischargeCur.TextValue = 0;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(525, 78);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(120, 12);
            this.label31.TabIndex = 60;
            this.label31.Text = "充电电流上限/A";
            // 
            // MaxChargeCur
            // 
            this.MaxChargeCur.Location = new System.Drawing.Point(650, 74);
            this.MaxChargeCur.Name = "MaxChargeCur";
            this.MaxChargeCur.Size = new System.Drawing.Size(110, 21);
            this.MaxChargeCur.TabIndex = 61;
            this.MaxChargeCur.Text = "0";
            this.MaxChargeCur.TextValue = 0;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(525, 105);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(120, 12);
            this.label32.TabIndex = 62;
            this.label32.Text = "充电电流下限/A";
            // 
            // MinChargeCur
            // 
            this.MinChargeCur.Location = new System.Drawing.Point(650, 101);
            this.MinChargeCur.Name = "MinChargeCur";
            this.MinChargeCur.Size = new System.Drawing.Size(110, 21);
            this.MinChargeCur.TabIndex = 63;
            this.MinChargeCur.Text = "0";
            this.MinChargeCur.TextValue = 0;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(525, 132);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(120, 12);
            this.label33.TabIndex = 64;
            this.label33.Text = "浮充电流上限/A";
            // 
            // MaxFloatCur
            // 
            this.MaxFloatCur.Location = new System.Drawing.Point(650, 128);
            this.MaxFloatCur.Name = "MaxFloatCur";
            this.MaxFloatCur.Size = new System.Drawing.Size(110, 21);
            this.MaxFloatCur.TabIndex = 65;
            this.MaxFloatCur.Text = "0";
            this.MaxFloatCur.TextValue = 0;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(525, 159);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(120, 12);
            this.label34.TabIndex = 66;
            this.label34.Text = "总电压上限/V";
            // 
            // MaxTotalVol
            // 
            this.MaxTotalVol.Location = new System.Drawing.Point(650, 155);
            this.MaxTotalVol.Name = "MaxTotalVol";
            this.MaxTotalVol.Size = new System.Drawing.Size(110, 21);
            this.MaxTotalVol.TabIndex = 67;
            this.MaxTotalVol.Text = "0";
            this.MaxTotalVol.TextValue = 0;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(525, 186);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(120, 12);
            this.label35.TabIndex = 68;
            this.label35.Text = "总电压下限/V";
            // 
            // MinTotalVol
            // 
            this.MinTotalVol.Location = new System.Drawing.Point(650, 182);
            this.MinTotalVol.Name = "MinTotalVol";
            this.MinTotalVol.Size = new System.Drawing.Size(110, 21);
            this.MinTotalVol.TabIndex = 69;
            this.MinTotalVol.Text = "0";
            this.MinTotalVol.TextValue = 0;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(525, 213);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(120, 12);
            this.label36.TabIndex = 70;
            this.label36.Text = "纹波系数上限";
            // 
            // MaxRipple
            // 
            this.MaxRipple.Location = new System.Drawing.Point(650, 209);
            this.MaxRipple.Name = "MaxRipple";
            this.MaxRipple.Size = new System.Drawing.Size(110, 21);
            this.MaxRipple.TabIndex = 71;
            this.MaxRipple.Text = "0";
            this.MaxRipple.TextValue = 0;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(525, 240);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(120, 12);
            this.label37.TabIndex = 72;
            this.label37.Text = "内阻修正系数";
            // 
            // tr_ratiores
            // 
            this.tr_ratiores.Location = new System.Drawing.Point(650, 236);
            this.tr_ratiores.Name = "tr_ratiores";
            this.tr_ratiores.Size = new System.Drawing.Size(110, 21);
            this.tr_ratiores.TabIndex = 73;
            this.tr_ratiores.Text = "0";
            this.tr_ratiores.TextValue = 0;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(525, 267);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(120, 12);
            this.label38.TabIndex = 74;
            this.label38.Text = "内阻慢充控制";
            // 
            // Res_SloCha_Control
            // 
            this.Res_SloCha_Control.Location = new System.Drawing.Point(650, 263);
            this.Res_SloCha_Control.Name = "Res_SloCha_Control";
            this.Res_SloCha_Control.Size = new System.Drawing.Size(110, 21);
            this.Res_SloCha_Control.TabIndex = 75;
            this.Res_SloCha_Control.Text = "0";
            this.Res_SloCha_Control.TextValue = 0;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(525, 294);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(120, 12);
            this.label39.TabIndex = 76;
            this.label39.Text = "内阻慢充系数";
            // 
            // Res_SloCha_Coefficient
            // 
            this.Res_SloCha_Coefficient.Location = new System.Drawing.Point(650, 290);
            this.Res_SloCha_Coefficient.Name = "Res_SloCha_Coefficient";
            this.Res_SloCha_Coefficient.Size = new System.Drawing.Size(110, 21);
            this.Res_SloCha_Coefficient.TabIndex = 77;
            this.Res_SloCha_Coefficient.Text = "0";
            this.Res_SloCha_Coefficient.TextValue = 0;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(525, 321);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(120, 12);
            this.label40.TabIndex = 78;
            this.label40.Text = "内阻修正偏移";
            // 
            // tr_offres
            // 
            this.tr_offres.Location = new System.Drawing.Point(650, 317);
            this.tr_offres.Name = "tr_offres";
            this.tr_offres.Size = new System.Drawing.Size(110, 21);
            this.tr_offres.TabIndex = 79;
            this.tr_offres.Text = "0";
            this.tr_offres.TextValue = 0;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(525, 348);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(120, 12);
            this.label41.TabIndex = 80;
            this.label41.Text = "带载时间系数";
            // 
            // loati_ratio
            // 
            this.loati_ratio.Location = new System.Drawing.Point(650, 344);
            this.loati_ratio.Name = "loati_ratio";
            this.loati_ratio.Size = new System.Drawing.Size(110, 21);
            this.loati_ratio.TabIndex = 81;
            this.loati_ratio.Text = "0";
            this.loati_ratio.TextValue = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(300, 413);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 82;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(400, 413);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 83;
            this.buttonCancel.Text = "取消";
            // 
            // ModifyStringSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 456);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bat_num);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bat_cencorcom1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bat_cencoraddr1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bat_cencornum1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.bat_cencorcom2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.bat_cencoraddr2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.bat_cencornum2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.str_currcom);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.str_curraddr);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.str_currnum);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.str_volcom);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.str_voladdr);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.str_volnum);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.CellType);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.ModuleType);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.CellCapacity);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.RatedImpedance);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.into_ym);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.into_dh);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.into_ms);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.MaxCellVol1);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.MinCellVol1);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.MaxCellTemp);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.MinCellTemp);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.MaxCellRes);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.MinCellRes);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.MinCellCap);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.MaxDeltaVol);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.MaxDischargeCur);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.MinDischargeCur);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.MaxChargeCur);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.MinChargeCur);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.MaxFloatCur);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.MaxTotalVol);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.MinTotalVol);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.MaxRipple);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.tr_ratiores);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.Res_SloCha_Control);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.Res_SloCha_Coefficient);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.tr_offres);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.loati_ratio);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ModifyStringSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改电池组定值";
            this.Load += new System.EventHandler(this.ModifyStringSettingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
