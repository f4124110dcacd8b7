/*
 * Covers connecting to the monitoring station over TCP and serial, and the station items of the
 * 监测装置 menu: time read and set, reset, report erase, version read, warnings and settings edits.
 * Each test gets a new Ui, and most connect first. Checks are on the last log line, node texts,
 * shown text and ui.Reg values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ModbusLinker.Tests
{
    // Connecting, and the station's own operations from the 监测装置 menu.
    public class StationTests : IDisposable
    {
        /// <summary>
        /// Expected children in order after a connect, the same for TCP and serial: two strings,
        /// then each module as name and number, a colon, then the given name.
        /// </summary>
        static readonly string[] Devices = { "电池组1", "电池组2", "充电机监测模块1:1号充电机", "充电机监测模块2:2号充电机",
            "开入模块1:1号开入模块", "开出模块1:1号开出模块", "绝缘监察模块1:1号绝缘监察", "放电装置1:1号放电装置" };
        Ui ui = new Ui();

        public void Dispose()
        {
            ui.Dispose();
        }

        [Fact]
        public void TcpConnectListsSettingsStringsAndModulesUpToTheFirstUnconfigured()
        {
            ui.Connect();
            Assert.Equal("连接监测装置成功", ui.LastLog);
            Assert.Equal("Tcp - 主监测装置", ui.Station.Text);
            Assert.Equal(Devices, ui.Station.Nodes.Cast<TreeNode>().Select(n => n.Text));
            string info = ui.Show("Tcp - 主监测装置");
            Assert.Contains("IP地址:192.168.1.100", info);
            Assert.Contains("MAC地址:00-1A-2B-3C-4D-5E", info);
        }

        [Fact]
        public void SerialConnectGivesTheSameTree()
        {
            ui.Dispose();
            ui = new Ui(tcp: false);
            ui.Click("buttonSerial");
            Assert.Equal("连接监测装置成功", ui.LastLog);
            Assert.Equal("串口 - 子监测装置", ui.Station.Text);
            Assert.Equal(Devices, ui.Station.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void UnreachableStationLogsFailureAndKeepsTheNode()
        {
            // A port from Ui.FreePort refuses the connection. The station node stays with no
            // children, and the later time read reports a failure rather than 请先连接监测装置.
            ui.Field("Port").Text = Ui.FreePort().ToString();
            ui.Connect();
            Assert.Equal("连接监测装置失败", ui.LastLog);
            Assert.Empty(ui.Station.Nodes);
            ui.Menu("监测装置", "读取时间");
            Assert.Equal("读取监测装置时间失败", ui.LastLog);
        }

        [Fact]
        public void ModifyStationSettingWritesWhatWasTyped()
        {
            ui.Connect();
            Ui.Answer<ModifyStationSettingForm>(d =>
            {
                Ui.Find(d, "sta_id").Text = "7";
                Ui.Find(d, "IPAddress").Text = "10.0.0.5";
                Ui.Find(d, "MacAddress").Text = "02-00-00-AB-CD-EF";
            });
            ui.Menu("监测装置", "修改定值");
            Assert.Equal("修改监测装置定值成功", ui.LastLog);
            Assert.Contains("装置名称:7", ui.Info);
            // After reconnecting, the node shows the typed IP and MAC, while the gateway, left
            // alone in the dialog, keeps its read value.
            ui.Connect();
            string info = ui.Show("Tcp - 主监测装置");
            Assert.Contains("IP地址:10.0.0.5", info);
            Assert.Contains("MAC地址:02-00-00-AB-CD-EF", info);
            Assert.Contains("网关:192.168.1.1", info);
            // cy_time1 goes back in the raw scale it came in (version above 512)
            Assert.Equal(30, ui.Reg(2094));
            Assert.Equal(2002, ui.Reg(2107));
        }

        [Fact]
        public void ReadStationTime()
        {
            ui.Menu("监测装置", "读取时间");
            // Without a connection the item only logs 请先连接监测装置. After connecting, the log carries
            // the fixed time shown in the assertion.
            Assert.Equal("请先连接监测装置", ui.LastLog);
            ui.Connect();
            ui.Menu("监测装置", "读取时间");
            Assert.Equal("读取监测装置时间成功：" + new DateTime(2024, 5, 17, 8, 30, 15), ui.LastLog);
        }

        [Fact]
        public void SetStationTimeToNow()
        {
            ui.Connect();
            ui.Menu("监测装置", "校时");
            Assert.Equal("校时成功", ui.LastLog);
            ui.Menu("监测装置", "读取时间");
            DateTime t = DateTime.Parse(ui.LastLog.Substring("读取监测装置时间成功：".Length));
            // The time read back must lie between a minute before and one second after the current
            // clock.
            Assert.InRange((DateTime.Now - t).TotalSeconds, -1, 60);
        }

        [Fact]
        public void ResetStationUnlocksResetsAndLocks()
        {
            ui.Connect();
            ui.Menu("监测装置", "复位");
            Assert.Equal("复位监测装置成功", ui.LastLog);
            // 0x801 is expected to hold 0x55AA and 0x800 to end at 0.
            Assert.Equal(0x55AA, ui.Reg(0x801));
            Assert.Equal(0, ui.Reg(0x800));
        }

        [Fact]
        public void EraseReportAtTheGivenAddress()
        {
            ui.Connect();
            ui.Field("RegAddress").Text = "2200";
            ui.Menu("监测装置", "擦除报告");
            Assert.Equal("擦除报告成功", ui.LastLog);
            // The erase writes 0x55AA at the address typed into RegAddress, here 2200, not at a
            // fixed register.
            Assert.Equal(0x55AA, ui.Reg(2200));
        }

        [Fact]
        public void ReadVersionRegister()
        {
            ui.Connect();
            ui.Field("RegAddress").Text = "2102";
            ui.Menu("监测装置", "读取版本");
            // The item reads the register typed into RegAddress and logs its value, 515 for 2102.
            Assert.Equal("读取版本号成功：515", ui.LastLog);
        }

        [Fact]
        public void StationWarningsShowTheirText()
        {
            ui.Connect();
            ui.Menu("监测装置", "读取告警");
            Assert.Equal("读取监测装置告警成功", ui.LastLog);
            string info = ui.Show("告警记录1");
            Assert.Contains("告警内容:交流停电", info);
            Assert.Contains("告警代码:101", info);
            // The voltage-record flag prints its number followed by 否 when it is 0.
            Assert.Contains("告警含有电压记录:0  否", info);
            Assert.Contains("告警内容:交流恢复", ui.Show("告警记录2"));
        }
    }
}
