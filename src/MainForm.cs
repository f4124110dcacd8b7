/*
 * Builds the main monitoring window. The connection fields create a CStationTcpModbus over TCP or
 * a serial port, which reads its settings and becomes the single root of the tree view. Each menu
 * handler first checks its precondition, either a connected station or a selected tree node of the
 * matching device type. It then calls the matching station method and reports the boolean result
 * as one success or failure line in the log. Read operations pass a node by ref so the station can
 * fill it, and that node is expanded afterwards. Setting writes rebuild the info pane from the
 * node's ToString. The time pickers and the register address and value boxes are shared inputs
 * read at click time.
 */
using System;
using System.Windows.Forms;

namespace ModbusLinker
{
    /// <summary>
    /// Main window: connects to the station, shows what it read as a tree and runs the station's
    /// operations on the selected node from the menu. Every call is synchronous.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Stays null until the first Connect. It is replaced, not disposed, on each later connect.
        /// </summary>
        private CStationTcpModbus m_Station;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox IP;
        private System.Windows.Forms.Label label2;
        private CellMonitor.IntTextBox Port;
        private System.Windows.Forms.Label label3;
        private CellMonitor.IntTextBox TcpAddress;
        private System.Windows.Forms.Button buttonTcp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox PortName;
        private System.Windows.Forms.Label label5;
        private CellMonitor.IntTextBox SerialAddress;
        private System.Windows.Forms.Label label6;
        private CellMonitor.IntTextBox Baudrate;
        private System.Windows.Forms.Button buttonSerial;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker BeginTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker EndTime;
        private System.Windows.Forms.Label label9;
        private CellMonitor.IntTextBox RegAddress;
        private System.Windows.Forms.Label label10;
        private CellMonitor.IntTextBox RegValue;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.TextBox textBoxInfo;
        private System.Windows.Forms.ListBox listBoxLog;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuStation;
        private System.Windows.Forms.ToolStripMenuItem menuStationSetting;
        private System.Windows.Forms.ToolStripMenuItem menuStationReadTime;
        private System.Windows.Forms.ToolStripMenuItem menuStationSetTime;
        private System.Windows.Forms.ToolStripMenuItem menuStationReset;
        private System.Windows.Forms.ToolStripMenuItem menuStationVersion;
        private System.Windows.Forms.ToolStripMenuItem menuStationErase;
        private System.Windows.Forms.ToolStripMenuItem menuStationWarning;
        private System.Windows.Forms.ToolStripMenuItem menuString;
        private System.Windows.Forms.ToolStripMenuItem menuStringData;
        private System.Windows.Forms.ToolStripMenuItem menuStringHistory;
        private System.Windows.Forms.ToolStripMenuItem menuStringGroupHistory;
        private System.Windows.Forms.ToolStripMenuItem menuStringWarning;
        private System.Windows.Forms.ToolStripMenuItem menuStringSetting;
        private System.Windows.Forms.ToolStripMenuItem menuStringResTest;
        private System.Windows.Forms.ToolStripMenuItem menuStringResState;
        private System.Windows.Forms.ToolStripMenuItem menuUps;
        private System.Windows.Forms.ToolStripMenuItem menuUpsData;
        private System.Windows.Forms.ToolStripMenuItem menuUpsSetting;
        private System.Windows.Forms.ToolStripMenuItem menuUpsFloat;
        private System.Windows.Forms.ToolStripMenuItem menuUpsBoost;
        private System.Windows.Forms.ToolStripMenuItem menuDI;
        private System.Windows.Forms.ToolStripMenuItem menuDIData;
        private System.Windows.Forms.ToolStripMenuItem menuDIWarning;
        private System.Windows.Forms.ToolStripMenuItem menuDISetting;
        private System.Windows.Forms.ToolStripMenuItem menuDO;
        private System.Windows.Forms.ToolStripMenuItem menuDOData;
        private System.Windows.Forms.ToolStripMenuItem menuDOWarning;
        private System.Windows.Forms.ToolStripMenuItem menuDOSetting;
        private System.Windows.Forms.ToolStripMenuItem menuDOCtrl;
        private System.Windows.Forms.ToolStripMenuItem menuInsulation;
        private System.Windows.Forms.ToolStripMenuItem menuInsulationData;
        private System.Windows.Forms.ToolStripMenuItem menuInsulationWarning;
        private System.Windows.Forms.ToolStripMenuItem menuInsulationSetting;
        private System.Windows.Forms.ToolStripMenuItem menuDischarge;
        private System.Windows.Forms.ToolStripMenuItem menuDischargeData;
        private System.Windows.Forms.ToolStripMenuItem menuDischargeSetting;
        private System.Windows.Forms.ToolStripMenuItem menuDischargeWrite;
        private System.ComponentModel.IContainer components = null;

        public MainForm()
        {
            InitializeComponent();
        }

        //写一行日志
        public void Log(string text)
        {
            listBoxLog.Items.Add(text);
            // Setting TopIndex to the last index scrolls the list so the newest line is always
            // visible.
            listBoxLog.TopIndex = listBoxLog.Items.Count - 1;
        }

        private void Done(string action, bool ok, string value = "")
        {
            // With ok true and value "3", the log line is action + "成功：3". With ok false, the
            // value is dropped and only action + "失败" is logged, so an unfilled placeholder never
            // appears.
            Log(action + (ok ? "成功" : "失败") + (ok && value != "" ? "：" + value : ""));
        }

        private void Done(string action, bool ok, TreeNode node)
        {
            // The node is expanded whether or not the call succeeded.
            Done(action, ok);
            node.Expand();
        }

        private void ShowInfo(TreeNode node)
        {
            // A multiline TextBox breaks lines only on "\r\n", so bare "\n" in the node text would
            // otherwise not start new lines.
            textBoxInfo.Text = node.ToString().Replace("\n", "\r\n");
        }

        private bool Connected()
        {
            if (m_Station == null)
                Log("请先连接监测装置");
            return m_Station != null;
        }

        private T Selected<T>(string kind) where T : TreeNode
        {
            // The as-cast yields null both when nothing is selected and when the selection is a
            // different node type, such as the station node being selected while a battery-string
            // item is clicked. Both cases log the prompt.
            T node = treeView.SelectedNode as T;
            if (node == null)
                Log("请先选择" + kind);
            return node;
        }

        private void Connect(CStationTcpModbus station)
        {
            // Settings are read before the station is stored and shown, but the station is kept
            // and displayed even if ReadAllSettings fails; only the log line reports the failure.
            bool ok = station.ReadAllSettings();
            m_Station = station;
            // Clearing first leaves exactly one root and drops the previous station's nodes.
            treeView.Nodes.Clear();
            treeView.Nodes.Add(station);
            station.Expand();
            Done("连接监测装置", ok);
        }

        private void buttonTcp_Click(object sender, EventArgs e)
        {
            CStationTcpModbus station = new CStationTcpModbus();
            // Port and address come from IntTextBox.TextValue, so an emptied box connects with 0.
            station.InitTcpModbus(this, IP.Text, Port.TextValue, TcpAddress.TextValue);
            Connect(station);
        }

        private void buttonSerial_Click(object sender, EventArgs e)
        {
            CStationTcpModbus station = new CStationTcpModbus();
            // The (byte) cast keeps only the low 8 bits, so an address of 257 becomes 1.
            station.InitSerialModbus(this, PortName.Text, (byte)SerialAddress.TextValue, Baudrate.TextValue);
            Connect(station);
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowInfo(e.Node);
        }

        private void menuStationSetting_Click(object sender, EventArgs e)
        {
            if (!Connected()) return;
            Done("修改监测装置定值", m_Station.ModifyStationSetting());
            // The info pane is rebuilt from the station node after the write, whether or not it
            // succeeded.
            ShowInfo(m_Station);
        }

        private void menuStationReadTime_Click(object sender, EventArgs e)
        {
            if (!Connected()) return;
            // t stays DateTime.MinValue unless the read fills it, and Done omits it on failure.
            DateTime t = DateTime.MinValue;
            Done("读取监测装置时间", m_Station.ReadStationTime(ref t), t.ToString());
        }

        private void menuStationSetTime_Click(object sender, EventArgs e)
        {
            if (!Connected()) return;
            Done("校时", m_Station.ModifyStationTime());
        }

        private void menuStationReset_Click(object sender, EventArgs e)
        {
            if (!Connected()) return;
            Done("复位监测装置", m_Station.ResetStation());
        }

        private void menuStationVersion_Click(object sender, EventArgs e)
        {
            if (!Connected()) return;
            ushort ver = 0;
            // The (ushort) cast wraps values above 65535, so 65536 becomes 0. The same applies to
            // EraseReport and WriteDischargeReg.
            Done("读取版本号", m_Station.ReadVersion((ushort)RegAddress.TextValue, ref ver), ver.ToString());
        }

        private void menuStationErase_Click(object sender, EventArgs e)
        {
            if (!Connected()) return;
            Done("擦除报告", m_Station.EraseReport((ushort)RegAddress.TextValue));
        }

        private void menuStationWarning_Click(object sender, EventArgs e)
        {
            if (!Connected()) return;
            // The parameter is ref TreeNode, and C# requires an exact type match for ref, so the
            // station is copied into a TreeNode local. If the call reassigns it, the returned node
            // is the one Done expands.
            TreeNode node = m_Station;
            Done("读取监测装置告警", m_Station.ReadAllStationWarning(ref node, BeginTime.Value, EndTime.Value), node);
        }

        private void menuStringData_Click(object sender, EventArgs e)
        {
            // Device handlers need no Connected() check, because nodes appear in the tree only
            // after Connect has set m_Station.
            CDeviceString dev = Selected<CDeviceString>("电池组");
            if (dev == null) return;
            TreeNode node = dev;
            Done("读取电池组当前数据", m_Station.ReadStringCurrentData(dev.m_StringNo, ref node), node);
        }

        private void menuStringHistory_Click(object sender, EventArgs e)
        {
            CDeviceString dev = Selected<CDeviceString>("电池组");
            if (dev == null) return;
            TreeNode node = dev;
            Done("读取电池组历史数据", m_Station.ReadAllStringHistoricalData(dev.m_StringNo, ref node), node);
        }

        private void menuStringGroupHistory_Click(object sender, EventArgs e)
        {
            CDeviceString dev = Selected<CDeviceString>("电池组");
            if (dev == null) return;
            TreeNode node = dev;
            Done("读取组电压电流历史", m_Station.ReadGroup_Vol_CurHistoricalData(dev.m_StringNo, ref node), node);
        }

        private void menuStringWarning_Click(object sender, EventArgs e)
        {
            CDeviceString dev = Selected<CDeviceString>("电池组");
            if (dev == null) return;
            TreeNode node = dev;
            // BeginTime and EndTime are read from the pickers at click time and passed through
            // unchanged.
            Done("读取电池组告警", m_Station.ReadAllStringWarning(dev.m_StringNo, ref node, BeginTime.Value, EndTime.Value), node);
        }

        private void menuStringSetting_Click(object sender, EventArgs e)
        {
            CDeviceString dev = Selected<CDeviceString>("电池组");
            if (dev == null) return;
            // The node object itself is handed over, so the station writes the settings it
            // currently holds. The info pane then shows the node again.
            Done("修改电池组定值", m_Station.ModifyStringSetting(dev));
            ShowInfo(dev);
        }

        private void menuStringResTest_Click(object sender, EventArgs e)
        {
            CDeviceString dev = Selected<CDeviceString>("电池组");
            if (dev == null) return;
            Done("启动内阻测量", m_Station.StartResTest(dev.m_StringNo));
        }

        private void menuStringResState_Click(object sender, EventArgs e)
        {
            CDeviceString dev = Selected<CDeviceString>("电池组");
            if (dev == null) return;
            ushort state = 0;
            // state stays 0 unless the read fills it, and it is logged only on success.
            Done("读取内阻测量状态", m_Station.ReadResTestState(dev.m_StringNo, ref state), state.ToString());
        }

        private void menuUpsData_Click(object sender, EventArgs e)
        {
            CDeviceUps dev = Selected<CDeviceUps>("充电机监测模块");
            if (dev == null) return;
            TreeNode node = dev;
            Done("读取充电机监测模块当前数据", m_Station.ReadUpsCurrentData(dev.m_UpsNo, ref node), node);
        }

        private void menuUpsSetting_Click(object sender, EventArgs e)
        {
            CDeviceUps dev = Selected<CDeviceUps>("充电机监测模块");
            if (dev == null) return;
            Done("修改充电机监测模块定值", m_Station.ModifyUpsSetting(dev));
            ShowInfo(dev);
        }

        private void menuUpsFloat_Click(object sender, EventArgs e)
        {
            CDeviceUps dev = Selected<CDeviceUps>("充电机监测模块");
            if (dev == null) return;
            // The float entry passes 0 and the boost entry passes 1. These are the only two values
            // this form sends to SetUpsState.
            Done("设置浮充", m_Station.SetUpsState(dev.m_UpsNo, 0));
        }

        private void menuUpsBoost_Click(object sender, EventArgs e)
        {
            CDeviceUps dev = Selected<CDeviceUps>("充电机监测模块");
            if (dev == null) return;
            Done("设置均充", m_Station.SetUpsState(dev.m_UpsNo, 1));
        }

        private void menuDIData_Click(object sender, EventArgs e)
        {
            CDeviceDI dev = Selected<CDeviceDI>("开入模块");
            if (dev == null) return;
            TreeNode node = dev;
            Done("读取开入模块当前数据", m_Station.ReadDICurrentData(dev.m_DINo, ref node), node);
        }

        private void menuDIWarning_Click(object sender, EventArgs e)
        {
            CDeviceDI dev = Selected<CDeviceDI>("开入模块");
            if (dev == null) return;
            TreeNode node = dev;
            Done("读取开入模块告警", m_Station.ReadAllDIWarning(dev.m_DINo, ref node, BeginTime.Value, EndTime.Value), node);
        }

        private void menuDISetting_Click(object sender, EventArgs e)
        {
            CDeviceDI dev = Selected<CDeviceDI>("开入模块");
            if (dev == null) return;
            Done("修改开入模块定值", m_Station.ModifyDISetting(dev));
            ShowInfo(dev);
        }

        private void menuDOData_Click(object sender, EventArgs e)
        {
            CDeviceDO dev = Selected<CDeviceDO>("开出模块");
            if (dev == null) return;
            TreeNode node = dev;
            Done("读取开出模块当前数据", m_Station.ReadDOCurrentData(dev.m_DONo, ref node), node);
        }

        private void menuDOWarning_Click(object sender, EventArgs e)
        {
            CDeviceDO dev = Selected<CDeviceDO>("开出模块");
            if (dev == null) return;
            TreeNode node = dev;
            Done("读取开出模块告警", m_Station.ReadAllDOWarning(dev.m_DONo, ref node, BeginTime.Value, EndTime.Value), node);
        }

        private void menuDOSetting_Click(object sender, EventArgs e)
        {
            CDeviceDO dev = Selected<CDeviceDO>("开出模块");
            if (dev == null) return;
            Done("修改开出模块定值", m_Station.ModifyDOSetting(dev));
            ShowInfo(dev);
        }

        private void menuDOCtrl_Click(object sender, EventArgs e)
        {
            CDeviceDO dev = Selected<CDeviceDO>("开出模块");
            if (dev == null) return;
            // ModifyDOCurrentData receives the node itself, so it writes whatever output states
            // and modifyK the node holds at that moment.
            Done("开出控制", m_Station.ModifyDOCurrentData(dev));
        }

        private void menuInsulationData_Click(object sender, EventArgs e)
        {
            CDeviceInsulation dev = Selected<CDeviceInsulation>("绝缘监察模块");
            if (dev == null) return;
            TreeNode node = dev;
            Done("读取绝缘监察模块当前数据", m_Station.ReadInsulationCurrentData(dev.m_InsulationNo, ref node), node);
        }

        private void menuInsulationWarning_Click(object sender, EventArgs e)
        {
            CDeviceInsulation dev = Selected<CDeviceInsulation>("绝缘监察模块");
            if (dev == null) return;
            TreeNode node = dev;
            Done("读取绝缘监察模块告警", m_Station.ReadAllInsulationWarning(dev.m_InsulationNo, ref node, BeginTime.Value, EndTime.Value), node);
        }

        private void menuInsulationSetting_Click(object sender, EventArgs e)
        {
            CDeviceInsulation dev = Selected<CDeviceInsulation>("绝缘监察模块");
            if (dev == null) return;
            Done("修改绝缘监察模块定值", m_Station.ModifyInsulationSetting(dev));
            ShowInfo(dev);
        }

        private void menuDischargeData_Click(object sender, EventArgs e)
        {
            CDeviceDischarge dev = Selected<CDeviceDischarge>("放电装置");
            if (dev == null) return;
            TreeNode node = dev;
            Done("读取放电装置当前数据", m_Station.ReadDischargeCurrentData(dev.m_DisNo, ref node), node);
        }

        private void menuDischargeSetting_Click(object sender, EventArgs e)
        {
            CDeviceDischarge dev = Selected<CDeviceDischarge>("放电装置");
            if (dev == null) return;
            Done("修改放电装置定值", m_Station.ModifyDischargeSetting(dev));
            ShowInfo(dev);
        }

        private void menuDischargeWrite_Click(object sender, EventArgs e)
        {
            CDeviceDischarge dev = Selected<CDeviceDischarge>("放电装置");
            if (dev == null) return;
            // Both address and value are cast to ushort and wrap above 65535.
            Done("写放电装置寄存器", m_Station.WriteDischargeReg(dev.m_DisNo, (ushort)RegAddress.TextValue, (ushort)RegValue.TextValue));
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
        /// The controls exist only after this call, so the constructor must run it before any
        /// handler. The defaults are TCP port 502 and address 1, COM1 at 9600 baud, and register
        /// address and value 0. All of these are digit strings, so TextValue parses them.
        /// HideSelection false keeps the selected node visible while a menu has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.IP = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Port = new CellMonitor.IntTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TcpAddress = new CellMonitor.IntTextBox();
            this.buttonTcp = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.PortName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SerialAddress = new CellMonitor.IntTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Baudrate = new CellMonitor.IntTextBox();
            this.buttonSerial = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.BeginTime = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.EndTime = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.RegAddress = new CellMonitor.IntTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.RegValue = new CellMonitor.IntTextBox();
            this.treeView = new System.Windows.Forms.TreeView();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.listBoxLog = new System.Windows.Forms.ListBox();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuStation = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStationSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStationReadTime = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStationSetTime = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStationReset = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStationVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStationErase = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStationWarning = new System.Windows.Forms.ToolStripMenuItem();
            this.menuString = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStringData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStringHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStringGroupHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStringWarning = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStringSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStringResTest = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStringResState = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUps = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUpsData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUpsSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUpsFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUpsBoost = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDIData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDIWarning = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDISetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDO = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDOData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDOWarning = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDOSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDOCtrl = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInsulation = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInsulationData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInsulationWarning = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInsulationSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDischarge = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDischargeData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDischargeSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDischargeWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStation,
            this.menuString,
            this.menuUps,
            this.menuDI,
            this.menuDO,
            this.menuInsulation,
            this.menuDischarge});
            this.menuStrip.Name = "menuStrip";
            // 
            // menuStation
            // 
            this.menuStation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStationSetting,
            this.menuStationReadTime,
            this.menuStationSetTime,
            this.menuStationReset,
            this.menuStationVersion,
            this.menuStationErase,
            this.menuStationWarning});
            this.menuStation.Name = "menuStation";
            this.menuStation.Text = "监测装置";
            // 
            // menuStationSetting
            // 
            this.menuStationSetting.Name = "menuStationSetting";
            this.menuStationSetting.Text = "修改定值";
            this.menuStationSetting.Click += new System.EventHandler(this.menuStationSetting_Click);
            // 
            // menuStationReadTime
            // 
            this.menuStationReadTime.Name = "menuStationReadTime";
            this.menuStationReadTime.Text = "读取时间";
            this.menuStationReadTime.Click += new System.EventHandler(this.menuStationReadTime_Click);
            // 
            // menuStationSetTime
            // 
            this.menuStationSetTime.Name = "menuStationSetTime";
            this.menuStationSetTime.Text = "校时";
            this.menuStationSetTime.Click += new System.EventHandler(this.menuStationSetTime_Click);
            // 
            // menuStationReset
            // 
            this.menuStationReset.Name = "menuStationReset";
            this.menuStationReset.Text = "复位";
            this.menuStationReset.Click += new System.EventHandler(this.menuStationReset_Click);
            // 
            // menuStationVersion
            // 
            this.menuStationVersion.Name = "menuStationVersion";
            this.menuStationVersion.Text = "读取版本";
            this.menuStationVersion.Click += new System.EventHandler(this.menuStationVersion_Click);
            // 
            // menuStationErase
            // 
            this.menuStationErase.Name = "menuStationErase";
            this.menuStationErase.Text = "擦除报告";
            this.menuStationErase.Click += new System.EventHandler(this.menuStationErase_Click);
            // 
            // menuStationWarning
            // 
            this.menuStationWarning.Name = "menuStationWarning";
            this.menuStationWarning.Text = "读取告警";
            this.menuStationWarning.Click += new System.EventHandler(this.menuStationWarning_Click);
            // 
            // menuString
            // 
            this.menuString.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStringData,
            this.menuStringHistory,
            this.menuStringGroupHistory,
            this.menuStringWarning,
            this.menuStringSetting,
            this.menuStringResTest,
            this.menuStringResState});
            this.menuString.Name = "menuString";
            this.menuString.Text = "电池组";
            // 
            // menuStringData
            // 
            this.menuStringData.Name = "menuStringData";
            this.menuStringData.Text = "当前数据";
            this.menuStringData.Click += new System.EventHandler(this.menuStringData_Click);
            // 
            // menuStringHistory
            // 
            this.menuStringHistory.Name = "menuStringHistory";
            this.menuStringHistory.Text = "历史数据";
            this.menuStringHistory.Click += new System.EventHandler(this.menuStringHistory_Click);
            // 
            // menuStringGroupHistory
            // 
            this.menuStringGroupHistory.Name = "menuStringGroupHistory";
            this.menuStringGroupHistory.Text = "组电压电流历史";
            this.menuStringGroupHistory.Click += new System.EventHandler(this.menuStringGroupHistory_Click);
            // 
            // menuStringWarning
            // 
            this.menuStringWarning.Name = "menuStringWarning";
            this.menuStringWarning.Text = "读取告警";
            this.menuStringWarning.Click += new System.EventHandler(this.menuStringWarning_Click);
            // 
            // menuStringSetting
            // 
            this.menuStringSetting.Name = "menuStringSetting";
            this.menuStringSetting.Text = "修改定值";
            this.menuStringSetting.Click += new System.EventHandler(this.menuStringSetting_Click);
            // 
            // menuStringResTest
            // 
            this.menuStringResTest.Name = "menuStringResTest";
            this.menuStringResTest.Text = "启动内阻测量";
            this.menuStringResTest.Click += new System.EventHandler(this.menuStringResTest_Click);
            // 
            // menuStringResState
            // 
            this.menuStringResState.Name = "menuStringResState";
            this.menuStringResState.Text = "内阻测量状态";
            this.menuStringResState.Click += new System.EventHandler(this.menuStringResState_Click);
            // 
            // menuUps
            // 
            this.menuUps.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUpsData,
            this.menuUpsSetting,
            this.menuUpsFloat,
            this.menuUpsBoost});
            this.menuUps.Name = "menuUps";
            this.menuUps.Text = "充电机监测模块";
            // 
            // menuUpsData
            // 
            this.menuUpsData.Name = "menuUpsData";
            this.menuUpsData.Text = "当前数据";
            this.menuUpsData.Click += new System.EventHandler(this.menuUpsData_Click);
            // 
            // menuUpsSetting
            // 
            this.menuUpsSetting.Name = "menuUpsSetting";
            this.menuUpsSetting.Text = "修改定值";
            this.menuUpsSetting.Click += new System.EventHandler(this.menuUpsSetting_Click);
            // 
            // menuUpsFloat
            // 
            this.menuUpsFloat.Name = "menuUpsFloat";
            this.menuUpsFloat.Text = "浮充";
            this.menuUpsFloat.Click += new System.EventHandler(this.menuUpsFloat_Click);
            // 
            // menuUpsBoost
            // 
            this.menuUpsBoost.Name = "menuUpsBoost";
            this.menuUpsBoost.Text = "均充";
            this.menuUpsBoost.Click += new System.EventHandler(this.menuUpsBoost_Click);
            // 
            // menuDI
            // 
            this.menuDI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDIData,
            this.menuDIWarning,
            this.menuDISetting});
            this.menuDI.Name = "menuDI";
            this.menuDI.Text = "开入模块";
            // 
            // menuDIData
            // 
            this.menuDIData.Name = "menuDIData";
            this.menuDIData.Text = "当前数据";
            this.menuDIData.Click += new System.EventHandler(this.menuDIData_Click);
            // 
            // menuDIWarning
            // 
            this.menuDIWarning.Name = "menuDIWarning";
            this.menuDIWarning.Text = "读取告警";
            this.menuDIWarning.Click += new System.EventHandler(this.menuDIWarning_Click);
            // 
            // menuDISetting
            // 
            this.menuDISetting.Name = "menuDISetting";
            this.menuDISetting.Text = "修改定值";
            this.menuDISetting.Click += new System.EventHandler(this.menuDISetting_Click);
            // 
            // menuDO
            // 
            this.menuDO.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDOData,
            this.menuDOWarning,
            this.menuDOSetting,
            this.menuDOCtrl});
            this.menuDO.Name = "menuDO";
            this.menuDO.Text = "开出模块";
            // 
            // menuDOData
            // 
            this.menuDOData.Name = "menuDOData";
            this.menuDOData.Text = "当前数据";
            this.menuDOData.Click += new System.EventHandler(this.menuDOData_Click);
            // 
            // menuDOWarning
            // 
            this.menuDOWarning.Name = "menuDOWarning";
            this.menuDOWarning.Text = "读取告警";
            this.menuDOWarning.Click += new System.EventHandler(this.menuDOWarning_Click);
            // 
            // menuDOSetting
            // 
            this.menuDOSetting.Name = "menuDOSetting";
            this.menuDOSetting.Text = "修改定值";
            this.menuDOSetting.Click += new System.EventHandler(this.menuDOSetting_Click);
            // 
            // menuDOCtrl
            // 
            this.menuDOCtrl.Name = "menuDOCtrl";
            this.menuDOCtrl.Text = "开出控制";
            this.menuDOCtrl.Click += new System.EventHandler(this.menuDOCtrl_Click);
            // 
            // menuInsulation
            // 
            this.menuInsulation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInsulationData,
            this.menuInsulationWarning,
            this.menuInsulationSetting});
            this.menuInsulation.Name = "menuInsulation";
            this.menuInsulation.Text = "绝缘监察模块";
            // 
            // menuInsulationData
            // 
            this.menuInsulationData.Name = "menuInsulationData";
            this.menuInsulationData.Text = "当前数据";
            this.menuInsulationData.Click += new System.EventHandler(this.menuInsulationData_Click);
            // 
            // menuInsulationWarning
            // 
            this.menuInsulationWarning.Name = "menuInsulationWarning";
            this.menuInsulationWarning.Text = "读取告警";
            this.menuInsulationWarning.Click += new System.EventHandler(this.menuInsulationWarning_Click);
            // 
            // menuInsulationSetting
            // 
            this.menuInsulationSetting.Name = "menuInsulationSetting";
            this.menuInsulationSetting.Text = "修改定值";
            this.menuInsulationSetting.Click += new System.EventHandler(this.menuInsulationSetting_Click);
            // 
            // menuDischarge
            // 
            this.menuDischarge.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDischargeData,
            this.menuDischargeSetting,
            this.menuDischargeWrite});
            this.menuDischarge.Name = "menuDischarge";
            this.menuDischarge.Text = "放电装置";
            // 
            // menuDischargeData
            // 
            this.menuDischargeData.Name = "menuDischargeData";
            this.menuDischargeData.Text = "当前数据";
            this.menuDischargeData.Click += new System.EventHandler(this.menuDischargeData_Click);
            // 
            // menuDischargeSetting
            // 
            this.menuDischargeSetting.Name = "menuDischargeSetting";
            this.menuDischargeSetting.Text = "修改定值";
            this.menuDischargeSetting.Click += new System.EventHandler(this.menuDischargeSetting_Click);
            // 
            // menuDischargeWrite
            // 
            this.menuDischargeWrite.Name = "menuDischargeWrite";
            this.menuDischargeWrite.Text = "写寄存器";
            this.menuDischargeWrite.Click += new System.EventHandler(this.menuDischargeWrite_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 33);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "IP";
            // 
            // IP
            // 
            this.IP.Location = new System.Drawing.Point(70, 30);
            this.IP.Name = "IP";
            this.IP.Size = new System.Drawing.Size(110, 21);
            this.IP.TabIndex = 1;
            this.IP.Text = "127.0.0.1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(190, 33);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "端口";
            // 
            // Port
            // 
            this.Port.Location = new System.Drawing.Point(250, 30);
            this.Port.Name = "Port";
            this.Port.Size = new System.Drawing.Size(60, 21);
            this.Port.TabIndex = 3;
            this.Port.Text = "502";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(320, 33);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "TCP地址";
            // 
            // TcpAddress
            // 
            this.TcpAddress.Location = new System.Drawing.Point(380, 30);
            this.TcpAddress.Name = "TcpAddress";
            this.TcpAddress.Size = new System.Drawing.Size(40, 21);
            this.TcpAddress.TabIndex = 5;
            this.TcpAddress.Text = "1";
            // 
            // buttonTcp
            // 
            this.buttonTcp.Location = new System.Drawing.Point(440, 29);
            this.buttonTcp.Name = "buttonTcp";
            this.buttonTcp.Size = new System.Drawing.Size(90, 23);
            this.buttonTcp.TabIndex = 6;
            this.buttonTcp.Text = "TCP连接";
            this.buttonTcp.Click += new System.EventHandler(this.buttonTcp_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 61);
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "串口";
            // 
            // PortName
            // 
            this.PortName.Location = new System.Drawing.Point(70, 58);
            this.PortName.Name = "PortName";
            this.PortName.Size = new System.Drawing.Size(110, 21);
            this.PortName.TabIndex = 8;
            this.PortName.Text = "COM1";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(190, 61);
            this.label5.Name = "label5";
            this.label5.TabIndex = 9;
            this.label5.Text = "地址";
            // 
            // SerialAddress
            // 
            this.SerialAddress.Location = new System.Drawing.Point(250, 58);
            this.SerialAddress.Name = "SerialAddress";
            this.SerialAddress.Size = new System.Drawing.Size(60, 21);
            this.SerialAddress.TabIndex = 10;
            this.SerialAddress.Text = "1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(320, 61);
            this.label6.Name = "label6";
            this.label6.TabIndex = 11;
            this.label6.Text = "波特率";
            // 
            // Baudrate
            // 
            this.Baudrate.Location = new System.Drawing.Point(380, 58);
            this.Baudrate.Name = "Baudrate";
            this.Baudrate.Size = new System.Drawing.Size(50, 21);
            this.Baudrate.TabIndex = 12;
            this.Baudrate.Text = "9600";
            // 
            // buttonSerial
            // 
            this.buttonSerial.Location = new System.Drawing.Point(440, 57);
            this.buttonSerial.Name = "buttonSerial";
            this.buttonSerial.Size = new System.Drawing.Size(90, 23);
            this.buttonSerial.TabIndex = 13;
            this.buttonSerial.Text = "串口连接";
            this.buttonSerial.Click += new System.EventHandler(this.buttonSerial_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(550, 33);
            this.label7.Name = "label7";
            this.label7.TabIndex = 14;
            this.label7.Text = "开始";
            // 
            // BeginTime
            // 
            this.BeginTime.Location = new System.Drawing.Point(590, 30);
            this.BeginTime.Name = "BeginTime";
            this.BeginTime.Size = new System.Drawing.Size(150, 21);
            this.BeginTime.TabIndex = 15;
            this.BeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.BeginTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.BeginTime.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(550, 61);
            this.label8.Name = "label8";
            this.label8.TabIndex = 16;
            this.label8.Text = "结束";
            // 
            // EndTime
            // 
            this.EndTime.Location = new System.Drawing.Point(590, 58);
            this.EndTime.Name = "EndTime";
            this.EndTime.Size = new System.Drawing.Size(150, 21);
            this.EndTime.TabIndex = 17;
            this.EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.EndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(760, 33);
            this.label9.Name = "label9";
            this.label9.TabIndex = 18;
            this.label9.Text = "地址";
            // 
            // RegAddress
            // 
            this.RegAddress.Location = new System.Drawing.Point(800, 30);
            this.RegAddress.Name = "RegAddress";
            this.RegAddress.Size = new System.Drawing.Size(80, 21);
            this.RegAddress.TabIndex = 19;
            this.RegAddress.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(760, 61);
            this.label10.Name = "label10";
            this.label10.TabIndex = 20;
            this.label10.Text = "数值";
            // 
            // RegValue
            // 
            this.RegValue.Location = new System.Drawing.Point(800, 58);
            this.RegValue.Name = "RegValue";
            this.RegValue.Size = new System.Drawing.Size(80, 21);
            this.RegValue.TabIndex = 21;
            this.RegValue.Text = "0";
            // 
            // treeView
            // 
            this.treeView.Location = new System.Drawing.Point(12, 90);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(300, 430);
            this.treeView.TabIndex = 22;
            this.treeView.HideSelection = false;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.Location = new System.Drawing.Point(320, 90);
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.Size = new System.Drawing.Size(668, 430);
            this.textBoxInfo.TabIndex = 23;
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxInfo.WordWrap = false;
            // 
            // listBoxLog
            // 
            this.listBoxLog.Location = new System.Drawing.Point(12, 528);
            this.listBoxLog.Name = "listBoxLog";
            this.listBoxLog.Size = new System.Drawing.Size(976, 120);
            this.listBoxLog.TabIndex = 24;
            this.listBoxLog.HorizontalScrollbar = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Controls.Add(this.listBoxLog);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.RegValue);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.RegAddress);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.EndTime);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.BeginTime);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.buttonSerial);
            this.Controls.Add(this.Baudrate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.SerialAddress);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.PortName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonTcp);
            this.Controls.Add(this.TcpAddress);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Port);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.IP);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "ModbusLinker - 蓄电池在线监测";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
