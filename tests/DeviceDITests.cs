/*
 * Exercises CDeviceDI on its own, outside the main window. Settings round-trip through an INI file
 * whose sections follow the device number. A missing file gives defaults and makes every operation
 * fail. A module on serial port 7 is opened, read for sixteen inputs and closed.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace ModbusLinker.Tests
{
    // A caller keeps a DI module in an INI file and opens it directly.
    public class DeviceDITests
    {
        [Fact]
        public void LoadSaveAndReloadTheIniFile()
        {
            string file = Path.GetTempFileName();
            // Device number 1, passed below, selects the [MODENCY1] section, and [DI1] carries the
            // name of input 1.
            File.WriteAllText(file, "[MODENCY1]\nSerialCom=7\nAddress=3\nModencyDescription=一号开入模块A\n[DI1]\nDIName=门禁\n");
            var di = new CDeviceDI(1, "", file);
            Assert.True(di.ReadSettingFile());
            Assert.Equal(7, di.SerialPort);
            Assert.Equal("一号开入模块A", di.DeviceName);
            Assert.Equal("门禁", di.DIName(1));
            di.DeviceName = "开入B";
            di.Address = 4;
            Assert.True(di.WriteSettingFile());
            // A second object reads the file back. SerialPort and the input name were never set,
            // so their surviving shows the write kept keys it did not change.
            var again = new CDeviceDI(1, "", file);
            again.ReadSettingFile();
            Assert.Equal("开入B", again.DeviceName);
            Assert.Equal(4, again.Address);
            Assert.Equal(7, again.SerialPort);
            Assert.Equal("门禁", again.DIName(1));
            File.Delete(file);
        }

        [Fact]
        public void MissingFileGivesTheDefaults()
        {
            // The path lies in a directory that does not exist, so reads give defaults and
            // WriteSettingFile is expected to fail.
            var di = new CDeviceDI(2, "x", "/nonexistent/di.ini");
            di.ReadSettingFile();
            Assert.Equal(0, di.SerialPort);
            Assert.Equal("defauleDESerise", di.DeviceName);
            Assert.Equal("Address00016", di.DIName(16));
            Assert.False(di.OpenDevice());
            Assert.False(di.ReadValue());
            Assert.False(di.WriteSettingFile());
        }

        [Fact]
        public void OpenReadSixteenInputsAndClose()
        {
            using (var ui = new Ui("di 0 1 0 1 1 0 0 1 0 1 1 1 0 0 0 1 0", tcp: false))
            {
                // ModbusLinkLibDecl.OpenDevice names the port "COM" plus the number, a relative
                // name. So COM1 is renamed to match port 7, and the working directory is switched
                // to ui.Dir only while opening, then restored.
                File.Move(ui.Dir + "/COM1", ui.Dir + "/COM7");
                var di = new CDeviceDI(0, "", ui.Dir + "/di.ini") { SerialPort = 7, Address = 2 };
                string cwd = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(ui.Dir);
                try
                {
                    Assert.True(di.OpenDevice());
                }
                finally
                {
                    Directory.SetCurrentDirectory(cwd);
                }
                Assert.True(di.ReadValue());
                // Inputs 1 to 16 must equal the second through seventeenth numbers after di,
                // giving 1011001011100010.
                Assert.Equal("1011001011100010", string.Concat(Enumerable.Range(1, 16).Select(di.ValueDI)));
                Assert.True(di.CloseDevice());
                // After CloseDevice the read fails, and input 1 is expected to read "0".
                Assert.False(di.ReadValue());
                Assert.Equal("0", di.ValueDI(1));
            }
        }
    }
}
