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
            listBoxLog.TopIndex = listBoxLog.Items.Count - 1;
        }

        private void Done(string action, bool ok, string value = "")
        {
            Log(action + (ok ? "成功" : "失败") + (ok && value != "" ? "：" + value : ""));
        }

        private void Done(string action, bool ok, TreeNode node)
        {
            Done(action, ok);
            node.Expand();
        }

        private void ShowInfo(TreeNode node)
        {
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
            T node = treeView.SelectedNode as T;
            if (node == null)
                Log("请先选择" + kind);
            return node;
        }

        private void Connect(CStationTcpModbus station)
        {
            bool ok = station.ReadAllSettings();
            m_Station = station;
            treeView.Nodes.Clear();
            treeView.Nodes.Add(station);
            station.Expand();
            Done("连接监测装置", ok);
        }

        private void buttonTcp_Click(object sender, EventArgs e)
        {
            CStationTcpModbus station = new CStationTcpModbus();
            station.InitTcpModbus(this, IP.Text, Port.TextValue, TcpAddress.TextValue);
            Connect(station);
        }

        private void buttonSerial_Click(object sender, EventArgs e)
        {
            CStationTcpModbus station = new CStationTcpModbus();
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
            ShowInfo(m_Station);
        }

        private void menuStationReadTime_Click(object sender, EventArgs e)
        {
            if (!Connected()) return;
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
            TreeNode node = m_Station;
            Done("读取监测装置告警", m_Station.ReadAllStationWarning(ref node, BeginTime.Value, EndTime.Value), node);
        }

        private void menuStringData_Click(object sender, EventArgs e)
        {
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
            Done("读取组电压电流历史", m_Station.ReadGrop_Vol_CurHistoricalData(dev.m_StringNo, ref node), node);
        }

        private void menuStringWarning_Click(object sender, EventArgs e)
        {
            CDeviceString dev = Selected<CDeviceString>("电池组");
            if (dev == null) return;
            TreeNode node = dev;
            Done("读取电池组告警", m_Station.ReadAllStringWarning(dev.m_StringNo, ref node, BeginTime.Value, EndTime.Value), node);
        }

        private void menuStringSetting_Click(object sender, EventArgs e)
        {
            CDeviceString dev = Selected<CDeviceString>("电池组");
            if (dev == null) return;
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

        private void InitializeComponent()
        {


        }
        #endregion
    }
}
