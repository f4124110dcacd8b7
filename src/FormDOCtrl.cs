/*
 * Presents a modal dialog that copies sixteen on/off output states and their labels from a
 * CDeviceDO into check boxes on Load, and copies them back when OK is clicked. The device object
 * is the caller's own and is edited in place. OK therefore changes it before the dialog closes,
 * while Cancel or closing the window leaves it untouched because only buttonOK_Click writes. The
 * write-range combo box maps its selected index straight to modifyK, so the item order in
 * InitializeComponent and the meaning of modifyK must stay aligned.
 */
using System;
using System.Windows.Forms;

namespace ModbusLinker
{
    /// <summary>
    /// Dialog that sets the sixteen output states of a CDeviceDO and chooses which of them
    /// ModifyDOCurrentData writes: modifyK 0 writes all, k writes only output k.
    /// </summary>
    public class FormDOCtrl : Form
    {
        /// <summary>
        /// This is a shared reference to the caller's device and no copy is made, so every write in
        /// buttonOK_Click is seen by the caller.
        /// </summary>
        CDeviceDO m_Device;
        private System.Windows.Forms.CheckBox DO1State;
        private System.Windows.Forms.CheckBox DO2State;
        private System.Windows.Forms.CheckBox DO3State;
        private System.Windows.Forms.CheckBox DO4State;
        private System.Windows.Forms.CheckBox DO5State;
        private System.Windows.Forms.CheckBox DO6State;
        private System.Windows.Forms.CheckBox DO7State;
        private System.Windows.Forms.CheckBox DO8State;
        private System.Windows.Forms.CheckBox DO9State;
        private System.Windows.Forms.CheckBox DO10State;
        private System.Windows.Forms.CheckBox DO11State;
        private System.Windows.Forms.CheckBox DO12State;
        private System.Windows.Forms.CheckBox DO13State;
        private System.Windows.Forms.CheckBox DO14State;
        private System.Windows.Forms.CheckBox DO15State;
        private System.Windows.Forms.CheckBox DO16State;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its items are fixed in InitializeComponent: item 0 is the all-outputs entry and item k
        /// is output k, so SelectedIndex equals the modifyK value.
        /// </summary>
        private System.Windows.Forms.ComboBox modifyK;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The device is edited in place; the caller writes its states only when OK is returned.
        /// </summary>
        public FormDOCtrl(CDeviceDO device)
        {
            m_Device = device;
            // m_Device is set before InitializeComponent and read later in Load, so it must be
            // non-null. InitializeComponent wires buttonOK_Click and gives buttonOK the OK
            // DialogResult, so the handler runs first and the dialog then closes with OK.
            InitializeComponent();
        }

        /// <summary>
        /// Stores checked outputs as 1 and the rest as 0, and the chosen item index as modifyK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Every checked box stores 1 rather than the original nonzero value, so a device state
            // of 2 comes back as 1 after OK.
            m_Device.DO1State = DO1State.Checked ? 1 : 0;
            m_Device.DO2State = DO2State.Checked ? 1 : 0;
            m_Device.DO3State = DO3State.Checked ? 1 : 0;
            m_Device.DO4State = DO4State.Checked ? 1 : 0;
            m_Device.DO5State = DO5State.Checked ? 1 : 0;
            m_Device.DO6State = DO6State.Checked ? 1 : 0;
            m_Device.DO7State = DO7State.Checked ? 1 : 0;
            m_Device.DO8State = DO8State.Checked ? 1 : 0;
            m_Device.DO9State = DO9State.Checked ? 1 : 0;
            m_Device.DO10State = DO10State.Checked ? 1 : 0;
            m_Device.DO11State = DO11State.Checked ? 1 : 0;
            m_Device.DO12State = DO12State.Checked ? 1 : 0;
            m_Device.DO13State = DO13State.Checked ? 1 : 0;
            m_Device.DO14State = DO14State.Checked ? 1 : 0;
            m_Device.DO15State = DO15State.Checked ? 1 : 0;
            m_Device.DO16State = DO16State.Checked ? 1 : 0;
            m_Device.modifyK = modifyK.SelectedIndex;
        }

        /// <summary>
        /// Labels each output with its name, or 开出量k when it has none, and shows the current states.
        /// </summary>
        private void FormDOCtrl_Load(object sender, EventArgs e)
        {
            // A null or empty name falls back to the same default caption that InitializeComponent
            // sets. Any nonzero state shows as checked.
            DO1State.Text = string.IsNullOrEmpty(m_Device.DO1Name) ? "开出量1" : m_Device.DO1Name;
            DO1State.Checked = m_Device.DO1State != 0;
            DO2State.Text = string.IsNullOrEmpty(m_Device.DO2Name) ? "开出量2" : m_Device.DO2Name;
            DO2State.Checked = m_Device.DO2State != 0;
            DO3State.Text = string.IsNullOrEmpty(m_Device.DO3Name) ? "开出量3" : m_Device.DO3Name;
            DO3State.Checked = m_Device.DO3State != 0;
            DO4State.Text = string.IsNullOrEmpty(m_Device.DO4Name) ? "开出量4" : m_Device.DO4Name;
            DO4State.Checked = m_Device.DO4State != 0;
            DO5State.Text = string.IsNullOrEmpty(m_Device.DO5Name) ? "开出量5" : m_Device.DO5Name;
            DO5State.Checked = m_Device.DO5State != 0;
            DO6State.Text = string.IsNullOrEmpty(m_Device.DO6Name) ? "开出量6" : m_Device.DO6Name;
            DO6State.Checked = m_Device.DO6State != 0;
            DO7State.Text = string.IsNullOrEmpty(m_Device.DO7Name) ? "开出量7" : m_Device.DO7Name;
            DO7State.Checked = m_Device.DO7State != 0;
            DO8State.Text = string.IsNullOrEmpty(m_Device.DO8Name) ? "开出量8" : m_Device.DO8Name;
            DO8State.Checked = m_Device.DO8State != 0;
            DO9State.Text = string.IsNullOrEmpty(m_Device.DO9Name) ? "开出量9" : m_Device.DO9Name;
            DO9State.Checked = m_Device.DO9State != 0;
            DO10State.Text = string.IsNullOrEmpty(m_Device.DO10Name) ? "开出量10" : m_Device.DO10Name;
            DO10State.Checked = m_Device.DO10State != 0;
            DO11State.Text = string.IsNullOrEmpty(m_Device.DO11Name) ? "开出量11" : m_Device.DO11Name;
            DO11State.Checked = m_Device.DO11State != 0;
            DO12State.Text = string.IsNullOrEmpty(m_Device.DO12Name) ? "开出量12" : m_Device.DO12Name;
            DO12State.Checked = m_Device.DO12State != 0;
            DO13State.Text = string.IsNullOrEmpty(m_Device.DO13Name) ? "开出量13" : m_Device.DO13Name;
            DO13State.Checked = m_Device.DO13State != 0;
            DO14State.Text = string.IsNullOrEmpty(m_Device.DO14Name) ? "开出量14" : m_Device.DO14Name;
            DO14State.Checked = m_Device.DO14State != 0;
            DO15State.Text = string.IsNullOrEmpty(m_Device.DO15Name) ? "开出量15" : m_Device.DO15Name;
            DO15State.Checked = m_Device.DO15State != 0;
            DO16State.Text = string.IsNullOrEmpty(m_Device.DO16Name) ? "开出量16" : m_Device.DO16Name;
            DO16State.Checked = m_Device.DO16State != 0;
            // Setting SelectedIndex outside -1 to 16 throws ArgumentOutOfRangeException, so
            // modifyK must stay within that range. A value of -1 leaves nothing selected, and OK
            // then stores -1 back.
            modifyK.SelectedIndex = m_Device.modifyK;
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
        /// Outputs 1 to 8 form the left column at x 20 and outputs 9 to 16 the right column at x
        /// 160, each row 24 pixels apart. Tab order follows the output number.
        /// </summary>
        private void InitializeComponent()
        {
            this.DO1State = new System.Windows.Forms.CheckBox();
            this.DO2State = new System.Windows.Forms.CheckBox();
            this.DO3State = new System.Windows.Forms.CheckBox();
            this.DO4State = new System.Windows.Forms.CheckBox();
            this.DO5State = new System.Windows.Forms.CheckBox();
            this.DO6State = new System.Windows.Forms.CheckBox();
            this.DO7State = new System.Windows.Forms.CheckBox();
            this.DO8State = new System.Windows.Forms.CheckBox();
            this.DO9State = new System.Windows.Forms.CheckBox();
            this.DO10State = new System.Windows.Forms.CheckBox();
            this.DO11State = new System.Windows.Forms.CheckBox();
            this.DO12State = new System.Windows.Forms.CheckBox();
            this.DO13State = new System.Windows.Forms.CheckBox();
            this.DO14State = new System.Windows.Forms.CheckBox();
            this.DO15State = new System.Windows.Forms.CheckBox();
            this.DO16State = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.modifyK = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DO1State
            // 
            this.DO1State.Location = new System.Drawing.Point(20, 12);
            this.DO1State.Name = "DO1State";
            this.DO1State.Size = new System.Drawing.Size(120, 16);
            this.DO1State.TabIndex = 0;
            this.DO1State.Text = "开出量1";
            // 
            // DO2State
            // 
            this.DO2State.Location = new System.Drawing.Point(20, 36);
            this.DO2State.Name = "DO2State";
            this.DO2State.Size = new System.Drawing.Size(120, 16);
            this.DO2State.TabIndex = 1;
            this.DO2State.Text = "开出量2";
            // 
            // DO3State
            // 
            this.DO3State.Location = new System.Drawing.Point(20, 60);
            this.DO3State.Name = "DO3State";
            this.DO3State.Size = new System.Drawing.Size(120, 16);
            this.DO3State.TabIndex = 2;
            this.DO3State.Text = "开出量3";
            // 
            // DO4State
            // 
            this.DO4State.Location = new System.Drawing.Point(20, 84);
            this.DO4State.Name = "DO4State";
            this.DO4State.Size = new System.Drawing.Size(120, 16);
            this.DO4State.TabIndex = 3;
            this.DO4State.Text = "开出量4";
            // 
            // DO5State
            // 
            this.DO5State.Location = new System.Drawing.Point(20, 108);
            this.DO5State.Name = "DO5State";
            this.DO5State.Size = new System.Drawing.Size(120, 16);
            this.DO5State.TabIndex = 4;
            this.DO5State.Text = "开出量5";
            // 
            // DO6State
            // 
            this.DO6State.Location = new System.Drawing.Point(20, 132);
            this.DO6State.Name = "DO6State";
            this.DO6State.Size = new System.Drawing.Size(120, 16);
            this.DO6State.TabIndex = 5;
            this.DO6State.Text = "开出量6";
            // 
            // DO7State
            // 
            this.DO7State.Location = new System.Drawing.Point(20, 156);
            this.DO7State.Name = "DO7State";
            this.DO7State.Size = new System.Drawing.Size(120, 16);
            this.DO7State.TabIndex = 6;
            this.DO7State.Text = "开出量7";
            // 
            // DO8State
            // 
            this.DO8State.Location = new System.Drawing.Point(20, 180);
            this.DO8State.Name = "DO8State";
            this.DO8State.Size = new System.Drawing.Size(120, 16);
            this.DO8State.TabIndex = 7;
            this.DO8State.Text = "开出量8";
            // 
            // DO9State
            // 
            this.DO9State.Location = new System.Drawing.Point(160, 12);
            this.DO9State.Name = "DO9State";
            this.DO9State.Size = new System.Drawing.Size(120, 16);
            this.DO9State.TabIndex = 8;
            this.DO9State.Text = "开出量9";
            // 
            // DO10State
            // 
            this.DO10State.Location = new System.Drawing.Point(160, 36);
            this.DO10State.Name = "DO10State";
            this.DO10State.Size = new System.Drawing.Size(120, 16);
            this.DO10State.TabIndex = 9;
            this.DO10State.Text = "开出量10";
            // 
            // DO11State
            // 
            this.DO11State.Location = new System.Drawing.Point(160, 60);
            this.DO11State.Name = "DO11State";
            this.DO11State.Size = new System.Drawing.Size(120, 16);
            this.DO11State.TabIndex = 10;
            this.DO11State.Text = "开出量11";
            // 
            // DO12State
            // 
            this.DO12State.Location = new System.Drawing.Point(160, 84);
            this.DO12State.Name = "DO12State";
            this.DO12State.Size = new System.Drawing.Size(120, 16);
            this.DO12State.TabIndex = 11;
            this.DO12State.Text = "开出量12";
            // 
            // DO13State
            // 
            this.DO13State.Location = new System.Drawing.Point(160, 108);
            this.DO13State.Name = "DO13State";
            this.DO13State.Size = new System.Drawing.Size(120, 16);
            this.DO13State.TabIndex = 12;
            this.DO13State.Text = "开出量13";
            // 
            // DO14State
            // 
            this.DO14State.Location = new System.Drawing.Point(160, 132);
            this.DO14State.Name = "DO14State";
            this.DO14State.Size = new System.Drawing.Size(120, 16);
            this.DO14State.TabIndex = 13;
            this.DO14State.Text = "开出量14";
            // 
            // DO15State
            // 
            this.DO15State.Location = new System.Drawing.Point(160, 156);
            this.DO15State.Name = "DO15State";
            this.DO15State.Size = new System.Drawing.Size(120, 16);
            this.DO15State.TabIndex = 14;
            this.DO15State.Text = "开出量15";
            // 
            // DO16State
            // 
            this.DO16State.Location = new System.Drawing.Point(160, 180);
            this.DO16State.Name = "DO16State";
            this.DO16State.Size = new System.Drawing.Size(120, 16);
            this.DO16State.TabIndex = 15;
            this.DO16State.Text = "开出量16";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 216);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "写入范围";
            // 
            // modifyK
            // 
            this.modifyK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modifyK.Items.AddRange(new object[] { "全部开出量", "开出量1", "开出量2", "开出量3", "开出量4", "开出量5", "开出量6", "开出量7", "开出量8", "开出量9", "开出量10", "开出量11", "开出量12", "开出量13", "开出量14", "开出量15", "开出量16" });
            this.modifyK.Location = new System.Drawing.Point(80, 212);
            this.modifyK.Name = "modifyK";
            this.modifyK.Size = new System.Drawing.Size(140, 20);
            this.modifyK.TabIndex = 17;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(50, 248);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 18;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(170, 248);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 19;
            this.buttonCancel.Text = "取消";
            // 
            // FormDOCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 284);
            this.Controls.Add(this.DO1State);
            this.Controls.Add(this.DO2State);
            this.Controls.Add(this.DO3State);
            this.Controls.Add(this.DO4State);
            this.Controls.Add(this.DO5State);
            this.Controls.Add(this.DO6State);
            this.Controls.Add(this.DO7State);
            this.Controls.Add(this.DO8State);
            this.Controls.Add(this.DO9State);
            this.Controls.Add(this.DO10State);
            this.Controls.Add(this.DO11State);
            this.Controls.Add(this.DO12State);
            this.Controls.Add(this.DO13State);
            this.Controls.Add(this.DO14State);
            this.Controls.Add(this.DO15State);
            this.Controls.Add(this.DO16State);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.modifyK);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormDOCtrl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "开出控制";
            this.Load += new System.EventHandler(this.FormDOCtrl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
