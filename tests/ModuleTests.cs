/*
 * Covers the menu actions of the charger, input, output, insulation and discharge module nodes.
 * Each test passes a node's tree text and a menu path to ui.Run or ui.Menu. It then checks the
 * last log line, the text ui.Show returns for a node or its new child, and the values ui.Reg
 * returns at chosen addresses. Dialog answers are set up with Ui.Answer before the menu item runs,
 * either asserting on the values a dialog opened with or typing new ones.
 */
using System;
using System.Windows.Forms;
using CellMonitor;
using Xunit;

namespace ModbusLinker.Tests
{
    // The module nodes (UPS, DI, DO, insulation, discharge) and their menus.
    public class ModuleTests : IDisposable
    {
        /// <summary>
        /// Node texts must match the tree exactly. Each is the module name and number, a colon,
        /// then the given name, as StationTests lists them after a connect.
        /// </summary>
        const string Ups2 = "充电机监测模块2:2号充电机", DI = "开入模块1:1号开入模块", DO = "开出模块1:1号开出模块",
            Insulation = "绝缘监察模块1:1号绝缘监察", Discharge = "放电装置1:1号放电装置";
        Ui ui = new Ui();

        /// <summary>
        /// xUnit builds a new instance for every test, so ui.Connect runs once before each test and
        /// Dispose after it.
        /// </summary>
        public ModuleTests()
        {
            ui.Connect();
        }

        public void Dispose()
        {
            ui.Dispose();
        }

        [Fact]
        public void UpsCurrentData()
        {
            ui.Run(Ups2, "充电机监测模块", "当前数据");
            Assert.Equal("读取充电机监测模块当前数据成功", ui.LastLog);
            // Current data for module 2 is expected under a child text numbered 2 and using a
            // full-width colon, not under the node text itself.
            string info = ui.Show("充电机监测模块2：当前数据");
            Assert.Contains("充电机状态:均充", info);
            Assert.Contains("输出电压:245", info);
            Assert.Contains("输出电流:-3", info);
        }

        [Fact]
        public void UpsModifySettings()
        {
            // The callback types 250 into jcVol. The info text is then expected to show it as
            // 均充电压, and register 8211 to hold it unscaled.
            Ui.Answer<ModifyUpsSettingForm>(d => ((IntTextBox)Ui.Find(d, "jcVol")).Text = "250");
            ui.Run(Ups2, "充电机监测模块", "修改定值");
            Assert.Equal("修改充电机监测模块定值成功", ui.LastLog);
            Assert.Contains("均充电压：250", ui.Info);
            Assert.Equal(250, ui.Reg(8211));
            Assert.Equal(2, ui.Reg(8209));
            // Register 0x800 must be back at 0 after the write, the same end state the station
            // reset test expects for it.
            Assert.Equal(0, ui.Reg(0x800));
        }

        [Fact]
        public void UpsFloatAndBoost()
        {
            ui.Run(Ups2, "充电机监测模块", "均充");
            Assert.Equal("设置均充成功", ui.LastLog);
            Assert.Equal(1, ui.Reg(0x20FD));
            Assert.Equal(1, ui.Reg(7));
            // The switch back to 浮充 is checked only by register 0x20FD returning to 0.
            ui.Run(Ups2, "充电机监测模块", "浮充");
            Assert.Equal(0, ui.Reg(0x20FD));
        }

        [Fact]
        public void DICurrentData()
        {
            ui.Run(DI, "开入模块", "当前数据");
            Assert.Equal("读取开入模块当前数据成功", ui.LastLog);
            string info = ui.Show("开入模块1：当前数据");
            // Input labels are padded to three digits (001, 015), while output labels in the DO
            // test are not (开出量3).
            Assert.Contains("开入量001:    \t1", info);
            Assert.Contains("开入量002:    \t0", info);
            Assert.Contains("开入量015:    \t1", info);
        }

        [Fact]
        public void DIWarnings()
        {
            ui.Run(DI, "开入模块", "读取告警");
            Assert.Equal("读取开入模块告警成功", ui.LastLog);
            // Warning records appear under 开入装置, not the menu's 开入模块.
            Assert.Contains("告警内容:开入3动作", ui.Show("开入装置1：告警记录1"));
        }

        [Fact]
        public void DIModifySettings()
        {
            Ui.Answer<ModifyDISettingForm>(d => Ui.Find(d, "DI1Name").Text = "门禁");
            ui.Run(DI, "开入模块", "修改定值");
            Assert.Equal("修改开入模块定值成功", ui.LastLog);
            Assert.Contains("开入量1名称:门禁", ui.Info);
            // Each character of the name takes one register, in order from 10258, and the register
            // after the last character is expected to be 0.
            Assert.Equal('门', ui.Reg(10258));
            Assert.Equal('禁', ui.Reg(10259));
            Assert.Equal(0, ui.Reg(10260));
        }

        [Fact]
        public void DOCurrentDataShowsAllSixteenOutputs()
        {
            ui.Run(DO, "开出模块", "当前数据");
            Assert.Equal("读取开出模块当前数据成功", ui.LastLog);
            string info = ui.Show("开出模块1：当前数据");
            Assert.Contains("开出量3:    \t1", info);
            Assert.Contains("开出量9:    \t1", info);
            Assert.Contains("开出量10:    \t0", info);
        }

        [Fact]
        public void DOWarnings()
        {
            ui.Run(DO, "开出模块", "读取告警");
            Assert.Equal("读取开出模块告警成功", ui.LastLog);
            Assert.Contains("告警内容:开出1动作", ui.Show("开出装置1：告警记录1"));
        }

        [Fact]
        public void DOModifySettingsKeepsAllSixteenNames()
        {
            // Before any edit, output 16 shows its default name DO16, so the names read back cover
            // all sixteen outputs.
            Assert.Contains("开出量16名称:DO16", ui.Show(DO));
            Ui.Answer<ModifyDOSettingForm>(d => Ui.Find(d, "DO16Name").Text = "泵");
            ui.Menu("开出模块", "修改定值");
            Assert.Equal("修改开出模块定值成功", ui.LastLog);
            // The new name starts at 12382, while 12378, four registers lower, still holds 'D', so
            // the other default names were written back rather than cleared.
            Assert.Equal('泵', ui.Reg(12382));
            Assert.Equal('D', ui.Reg(12378));
        }

        [Fact]
        public void DOControlWritesAllOutputsOrOnlyTheChosenOne()
        {
            Ui.Answer<FormDOCtrl>(d =>
            {
                // The dialog must open with the outputs' current states: output 3 on, as the
                // current data test reads it, and output 2 off.
                Assert.True(((CheckBox)Ui.Find(d, "DO3State")).Checked);
                Assert.False(((CheckBox)Ui.Find(d, "DO2State")).Checked);
                ((CheckBox)Ui.Find(d, "DO2State")).Checked = true;
            });
            ui.Run(DO, "开出模块", "开出控制");
            Assert.Equal("开出控制成功", ui.LastLog);
            // With modifyK left at its default, 12549 becomes 1 and 12556 is also expected at 1,
            // so every output is written.
            Assert.Equal(1, ui.Reg(12549));
            Assert.Equal(1, ui.Reg(12556));
            Ui.Answer<FormDOCtrl>(d =>
            {
                ((CheckBox)Ui.Find(d, "DO2State")).Checked = false;
                ((CheckBox)Ui.Find(d, "DO5State")).Checked = true;
                ((ComboBox)Ui.Find(d, "modifyK")).SelectedIndex = 5;
            });
            // With modifyK at index 5, 12552 becomes 1 while 12549 keeps its 1 even though output
            // 2 is now unchecked, so only the chosen output reached the device.
            ui.Menu("开出模块", "开出控制");
            Assert.Equal(1, ui.Reg(12552));
            Assert.Equal(1, ui.Reg(12549));
        }

        [Fact]
        public void InsulationCurrentData()
        {
            ui.Run(Insulation, "绝缘监察模块", "当前数据");
            Assert.Equal("读取绝缘监察模块当前数据成功", ui.LastLog);
            string info = ui.Show("绝缘监察模块1：当前数据");
            Assert.Contains("正母线绝缘电阻:500", info);
            Assert.Contains("负母线电压值:-110", info);
        }

        [Fact]
        public void InsulationWarnings()
        {
            ui.Run(Insulation, "绝缘监察模块", "读取告警");
            Assert.Equal("读取绝缘监察模块告警成功", ui.LastLog);
            Assert.Contains("告警内容:负母线绝缘下降", ui.Show("绝缘监察装置1：告警记录1"));
        }

        [Fact]
        public void InsulationModifySettings()
        {
            Ui.Answer<ModifyInsulationSettingForm>(d => Ui.Find(d, "Address").Text = "9");
            ui.Run(Insulation, "绝缘监察模块", "修改定值");
            Assert.Equal("修改绝缘监察模块定值成功", ui.LastLog);
            // The address typed in the dialog is expected unscaled at register 14353.
            Assert.Equal(9, ui.Reg(14353));
        }

        [Fact]
        public void DischargeCurrentData()
        {
            ui.Run(Discharge, "放电装置", "当前数据");
            Assert.Equal("读取放电装置当前数据成功", ui.LastLog);
            Assert.Contains("状态:1  正在放电", ui.Show("放电装置1：当前数据"));
        }

        [Fact]
        public void DischargeModifySettings()
        {
            Ui.Answer<ModifyDischargeSettingForm>(d => Ui.Find(d, "EndVol").Text = "5.6");
            ui.Run(Discharge, "放电装置", "修改定值");
            Assert.Equal("修改放电装置定值成功", ui.LastLog);
            Assert.Contains("终止放电电压:5.6", ui.Info);
            // End voltage is stored in tenths, so 5.6 becomes 56, while 16403 keeps 180, a field
            // the callback did not touch.
            Assert.Equal(56, ui.Reg(16402));
            Assert.Equal(180, ui.Reg(16403));
        }

        [Fact]
        public void DischargeWriteRegister()
        {
            // Address and value come from the main window's RegAddress and RegValue fields, set
            // before the menu runs. Register 11 is expected to stay 0 afterwards.
            ui.Field("RegAddress").Text = "16500";
            ui.Field("RegValue").Text = "77";
            ui.Run(Discharge, "放电装置", "写寄存器");
            Assert.Equal("写放电装置寄存器成功", ui.LastLog);
            Assert.Equal(77, ui.Reg(16500));
            Assert.Equal(0, ui.Reg(11));
        }
    }
}
