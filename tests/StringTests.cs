/*
 * Covers a battery string node: its settings text after connecting, and each item of the 电池组 menu.
 * These run from current and history reads, group history and warnings with attached records, to
 * settings writes and the resistance test. A new Ui connects before every test. One test checks
 * that the menu refuses a node that is not a string.
 */
using System;
using System.Linq;
using Xunit;

namespace ModbusLinker.Tests
{
    // A battery string node and the 电池组 menu.
    public class StringTests : IDisposable
    {
        Ui ui = new Ui();

        public StringTests()
        {
            ui.Connect();
        }

        public void Dispose()
        {
            ui.Dispose();
        }

        [Fact]
        public void StringNodeListsItsSettings()
        {
            string info = ui.Show("电池组1");
            Assert.Contains("电池节数:3", info);
            Assert.Contains("单体电压上限:2.4", info);
            Assert.Contains("单体温度下限:5", info);
            // Scaled settings show as decimals, such as 2.4 and the factor 4.35 that the settings
            // test expects as 435 in register 1940.
            Assert.Contains("带载时间系数:4.35", info);
        }

        [Fact]
        public void CurrentData()
        {
            ui.Run("电池组2", "电池组", "当前数据");
            Assert.Equal("读取电池组当前数据成功", ui.LastLog);
            string info = ui.Show("电池组2：当前数据");
            Assert.Contains("总电流(放电为负数):-1.2", info);
            Assert.Contains("环境温度1:25.2", info);
            // One tab-separated row per cell, with voltage to four places and most other columns
            // to three; cell 3 ends in the padded 0004.
            Assert.Contains("003:    \t2.2090  \t0.530   \t25.500   \t99.000      \t96.000      \t100.000   \t0004", info);
        }

        [Fact]
        public void History()
        {
            ui.Run("电池组1", "电池组", "历史数据");
            Assert.Equal("读取电池组历史数据成功", ui.LastLog);
            Assert.Contains("001:    \t2.214   \t25.000   \t0.510", ui.Show("电池组1：历史记录1"));
            Assert.Contains("001:    \t2.213   \t24.700   \t0.505", ui.Show("电池组1：历史记录2"));
        }

        [Fact]
        public void GroupVoltageCurrentHistoryShowsItsCurrent()
        {
            ui.Run("电池组1", "电池组", "组电压电流历史");
            Assert.Equal("读取组电压电流历史成功", ui.LastLog);
            Assert.Contains("总电压:6.6   \t总电流:2.5", ui.Show("电池组1：组电压电流历史记录1"));
            // The second group record must still show its current as 0 rather than leave it out.
            Assert.Contains("总电流:0", ui.Show("电池组1：组电压电流历史记录2"));
        }

        [Fact]
        public void WarningsCarryAttachmentsOnlyWhenFlagged()
        {
            ui.Run("电池组1", "电池组", "读取告警");
            Assert.Equal("读取电池组告警成功", ui.LastLog);
            var first = ui.Node("电池组1：告警记录1");
            Assert.Contains("告警内容:单体电压过低", ui.Show(first.Text));
            // Only the first warning carries 附属电压 and 附属内阻 children, and the second has none.
            // Voltage rows use three spaces before the tab, resistance rows four.
            Assert.Equal(new[] { "附属电压", "附属内阻" }, first.Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text));
            Assert.Contains("001:   \t1.795   \t25.600", first.Nodes[0].ToString());
            Assert.Contains("002:    \t1.620", first.Nodes[1].ToString());
            Assert.Empty(ui.Node("电池组1：告警记录2").Nodes);
        }

        [Fact]
        public void ModifySettingsWritesTheBlock()
        {
            Ui.Answer<ModifyStringSettingForm>(d =>
            {
                Assert.Equal("2.4", Ui.Find(d, "MaxCellVol1").Text);
                Ui.Find(d, "MaxCellVol1").Text = "2.35";
                Ui.Find(d, "str_volnum").Text = "4";
            });
            ui.Run("电池组2", "电池组", "修改定值");
            Assert.Equal("修改电池组定值成功", ui.LastLog);
            Assert.Contains("单体电压上限:2.35", ui.Info);
            // Voltages are written in thousandths, so 2.35 becomes 2350. The untouched 1921 and
            // 1940 keep 1800 and 435, so the whole block is written back, not just the edited
            // fields.
            Assert.Equal(2350, ui.Reg(1920));
            Assert.Equal(4, ui.Reg(1912));
            Assert.Equal(1800, ui.Reg(1921));
            Assert.Equal(435, ui.Reg(1940));
        }

        [Fact]
        public void StartResistanceTest()
        {
            ui.Run("电池组1", "电池组", "启动内阻测量");
            Assert.Equal("启动内阻测量成功", ui.LastLog);
            // Besides 0x55AA at 0x832, register 0x802 is expected to hold 0xAA55.
            Assert.Equal(0x55AA, ui.Reg(0x832));
            Assert.Equal(0xAA55, ui.Reg(0x802));
        }

        [Fact]
        public void ResistanceTestState()
        {
            ui.Run("电池组1", "电池组", "内阻测量状态");
            Assert.Equal("读取内阻测量状态成功：1", ui.LastLog);
        }

        [Fact]
        public void MenuNeedsAStringSelected()
        {
            // With a charger node chosen, the 电池组 menu only logs 请先选择电池组.
            ui.Run("充电机监测模块1:1号充电机", "电池组", "当前数据");
            Assert.Equal("请先选择电池组", ui.LastLog);
        }
    }
}
