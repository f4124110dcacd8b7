/*
 * Keeps one 16-channel digital input module's configuration and its last read channel states, and
 * moves them between an INI-style settings file, the native Modbus library and callers. A typical
 * path runs from the constructor defaults to ReadSettingFile, which loads the serial port,
 * address, module name and channel names. OpenDevice then opens the module, repeated ReadValue
 * calls poll it, and DIName and ValueDI give per-channel lookups before CloseDevice ends the
 * session; WriteSettingFile saves edited settings back. m_hDevice is the shared open flag:
 * IntPtr.Zero means closed, and ReadValue, CloseDevice and the retry loop in OpenDevice all test
 * it. m_State follows it: -1 when closed, 0 when open, or the library's status after a failed
 * open.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace ModbusLinker
{
    public partial class CDeviceDI
    {
        /// <summary>
        /// Selects the settings section "MODENCY&lt;id&gt;" in both ReadSettingFile and
        /// WriteSettingFile; for example, ID 3 reads and writes section MODENCY3.
        /// </summary>
        private UInt16 m_ModencyID;         //Modency ID
        /// <summary>
        /// Replaced by the file's ModencyDescription value on every ReadSettingFile, so the
        /// constructor argument only lasts until the first load.
        /// </summary>
        private string m_DeviceName;        //模块名称
        /// <summary>
        /// Path handed unchanged to the native profile calls on every settings read and write.
        /// </summary>
        private string m_DISettingFile;     //开入模块配置文件

        /// <summary>
        /// Native handle set by OpenDevice; IntPtr.Zero is the closed state that ReadValue,
        /// CloseDevice and the open retries test.
        /// </summary>
        private IntPtr m_hDevice;           //设备句柄
        /// <summary>
        /// -1 while closed (set by the constructor and CloseDevice), 0 after a successful open,
        /// otherwise the status the last open attempt returned.
        /// </summary>
        private int m_State;             //设备状态

        /// <summary>
        /// The sixteen values hold the last states fetched by ReadValue: m_valueDI1 comes from
        /// channel index 0 and m_valueDI16 from index 15. All are zeroed whenever ReadValue finds
        /// no handle.
        /// </summary>
        private int m_valueDI1;           //开入量
        private int m_valueDI2;           //开入量
        private int m_valueDI3;           //开入量
        private int m_valueDI4;           //开入量
        private int m_valueDI5;           //开入量
        private int m_valueDI6;           //开入量
        private int m_valueDI7;           //开入量
        private int m_valueDI8;           //开入量
        private int m_valueDI9;           //开入量
        private int m_valueDI10;           //开入量
        private int m_valueDI11;           //开入量
        private int m_valueDI12;           //开入量
        private int m_valueDI13;           //开入量
        private int m_valueDI14;           //开入量
        private int m_valueDI15;           //开入量
        private int m_valueDI16;           //开入量
        
        /// <summary>
        /// 0 means unconfigured: OpenDevice returns false at once while it stays 0.
        /// </summary>
        private int m_SerialPort;           //开入量串口号
        /// <summary>
        /// Passed to the native open call as the module's bus address; its range is not checked
        /// here.
        /// </summary>
        private int m_Address;              //开入量地址
        /// <summary>
        /// The sixteen names are labels only and the read path never uses them. The constructor's
        /// Address00001 to Address00016 match the defaults ReadSettingFile uses for missing keys.
        /// </summary>
        private string m_DI1Name;            //开入量1名称
        private string m_DI2Name;            //开入量2名称
        private string m_DI3Name;            //开入量3名称
        private string m_DI4Name;            //开入量4名称
        private string m_DI5Name;            //开入量5名称
        private string m_DI6Name;            //开入量6名称
        private string m_DI7Name;            //开入量7名称
        private string m_DI8Name;            //开入量8名称
        private string m_DI9Name;            //开入量9名称
        private string m_DI10Name;            //开入量10名称
        private string m_DI11Name;            //开入量11名称
        private string m_DI12Name;            //开入量12名称
        private string m_DI13Name;            //开入量13名称
        private string m_DI14Name;            //开入量14名称
        private string m_DI15Name;            //开入量15名称
        private string m_DI16Name;            //开入量16名称

        /// <summary>
        /// Only stores the identity and file path; nothing is read from the file and no device is
        /// opened until ReadSettingFile and OpenDevice are called.
        /// </summary>
        public CDeviceDI(UInt16 modencyID, string deviceName, String DISettingFile)
        {
            m_ModencyID = modencyID;
            m_DeviceName = deviceName;
            m_DISettingFile = DISettingFile;
            // -1 marks the never-opened state, the same value CloseDevice restores.
            m_State = -1;

            m_valueDI1 = 0;
            m_valueDI2 = 0;
            m_valueDI3 = 0;
            m_valueDI4 = 0;
            m_valueDI5 = 0;
            m_valueDI6 = 0;
            m_valueDI7 = 0;
            m_valueDI8 = 0;
            m_valueDI9 = 0;
            m_valueDI10 = 0;
            m_valueDI11 = 0;
            m_valueDI12 = 0;
            m_valueDI13 = 0;
            m_valueDI14 = 0;
            m_valueDI15 = 0;
            m_valueDI16 = 0;

            
            m_SerialPort = 0;
            m_Address = 0;

            // Starting at IntPtr.Zero makes ReadValue and CloseDevice return false until
            // OpenDevice succeeds.
            m_hDevice = IntPtr.Zero;
            m_DI1Name = "Address00001";
            m_DI2Name = "Address00002";
            m_DI3Name = "Address00003";
            m_DI4Name = "Address00004";
            m_DI5Name = "Address00005";
            m_DI6Name = "Address00006";
            m_DI7Name = "Address00007";
            m_DI8Name = "Address00008";
            m_DI9Name = "Address00009";
            m_DI10Name = "Address00010";
            m_DI11Name = "Address00011";
            m_DI12Name = "Address00012";
            m_DI13Name = "Address00013";
            m_DI14Name = "Address00014";
            m_DI15Name = "Address00015";
            m_DI16Name = "Address00016";
        }

        /// <summary>
        /// Loads port, address and module name from section MODENCY&lt;id&gt;, then each channel
        /// name from sections DI1 to DI16 under key DIName. Those DI sections carry no module ID,
        /// so modules sharing one file also share channel names. Missing keys fall back to the
        /// default given in each call. Return codes from the profile calls are not checked, and a
        /// non-numeric SerialCom or Address makes Convert.ToInt32 throw FormatException, with the
        /// fields read before it already changed.
        /// </summary>
        public bool ReadSettingFile()
        {
            int i;
            // Holds 256 bytes, but each call is told it may fill only 128, so the upper half is
            // never written.
            byte[] pChar = new byte[256];
            string str;

            // The buffer starts as all zeros; each decoded text is cut at its first NUL character.
            for (i = 0; i < 256; i++)
            {
                pChar[i] = 0;
            }
            // str is reused: it holds the module section first and is later overwritten with each
            // DI section name.
            str = "MODENCY" + m_ModencyID.ToString();

            //开入模块串口号
            ModbusLinkLibDecl.GetPrivateProfileString(str, "SerialCom", "0", pChar, 128, m_DISettingFile);
            // The buffer is reused between calls and never cleared, so the text is cut at the NUL
            // the call writes after it; older, longer text behind that NUL is ignored.
            // The default "0" makes a missing key parse as 0, and 0 leaves OpenDevice refusing to
            // open.
            m_SerialPort = Convert.ToInt32(System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //开入模块地址
            ModbusLinkLibDecl.GetPrivateProfileString(str, "Address", "0", pChar, 128, m_DISettingFile);
            // Same parse as the port; a missing key gives address 0, which is passed on to the
            // device unchanged.
            m_Address = Convert.ToInt32(System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //开入模块名称
            ModbusLinkLibDecl.GetPrivateProfileString(str, "ModencyDescription", "defauleDESerise", pChar, 128, m_DISettingFile);
            // Decoded with Encoding.Default, so non-ASCII names come out right only if the file
            // was written in that same encoding.
            m_DeviceName = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //读开入量1名称
            str = "DI" + 1;
            // Each channel block follows this pattern. For example, a line DIName=Pump run under
            // [DI1] sets m_DI1Name to "Pump run", and an absent key leaves it Address00001.
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00001", pChar, 128, m_DISettingFile);
            m_DI1Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //开入量2名称
            str = "DI" + 2;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00002", pChar, 128, m_DISettingFile);
            m_DI2Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //读开入量3名称
            str = "DI" + 3;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00003", pChar, 128, m_DISettingFile);
            m_DI3Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //开入量4名称
            str = "DI" + 4;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00004", pChar, 128, m_DISettingFile);
            m_DI4Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //读开入量5名称
            str = "DI" + 5;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00005", pChar, 128, m_DISettingFile);
            m_DI5Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //开入量6名称
            str = "DI" + 6;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00006", pChar, 128, m_DISettingFile);
            m_DI6Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //读开入量7名称
            str = "DI" + 7;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00007", pChar, 128, m_DISettingFile);
            m_DI7Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //开入量8名称
            str = "DI" + 8;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00008", pChar, 128, m_DISettingFile);
            m_DI8Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //读开入量9名称
            str = "DI" + 9;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00009", pChar, 128, m_DISettingFile);
            m_DI9Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //开入量10名称
            str = "DI" + 10;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00010", pChar, 128, m_DISettingFile);
            m_DI10Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //读开入量11名称
            str = "DI" + 11;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00011", pChar, 128, m_DISettingFile);
            m_DI11Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //开入量12名称
            str = "DI" + 12;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00012", pChar, 128, m_DISettingFile);
            m_DI12Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //读开入量13名称
            str = "DI" + 13;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00013", pChar, 128, m_DISettingFile);
            m_DI13Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //开入量14名称
            str = "DI" + 14;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00014", pChar, 128, m_DISettingFile);
            m_DI14Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //读开入量15名称
            str = "DI" + 15;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00015", pChar, 128, m_DISettingFile);
            m_DI15Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            //开入量16名称
            str = "DI" + 16;
            ModbusLinkLibDecl.GetPrivateProfileString(str, "DIName", "Address00016", pChar, 128, m_DISettingFile);
            m_DI16Name = (System.Text.Encoding.Default.GetString(pChar).Split('\x0')[0]);

            // The only return, reached whenever no exception occurs, whatever the file held.
            return true;
        }

        /// <summary>
        /// Saves the port, address, module name and sixteen channel names. It stops at the first
        /// failed write and returns false, which can leave the file partly updated.
        /// </summary>
        public bool WriteSettingFile()
        {
            // str is the section name and strValue the text for each write; both are reassigned
            // before each use.
            string str, strValue;
            bool flag;
            //串口号

            strValue = Convert.ToString(m_SerialPort);
            str = "MODENCY" + m_ModencyID.ToString();
            // The native call returns nonzero on success; zero ends the method here, before any
            // later key is written.
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "SerialCom", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //地址
 
            strValue = Convert.ToString(m_Address);
            // Recomputes the same section, which also stays in str for the module-name write that
            // follows.
            str = "MODENCY" + m_ModencyID.ToString();
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "Address", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //模块名称
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "ModencyDescription", m_DeviceName, m_DISettingFile) != 0;
            if (!flag)
                return false;
            //开入量1名称
            strValue = m_DI1Name;
            // Channel names go to sections DI1 to DI16 without the module ID, matching
            // ReadSettingFile; the remaining fifteen blocks repeat this with their own index.
            str = "DI" + 1;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量2名称
            strValue = m_DI2Name;
            str = "DI" + 2;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量3名称
            strValue = m_DI3Name;
            str = "DI" + 3;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量4名称
            strValue = m_DI4Name;
            str = "DI" + 4;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量5名称
            strValue = m_DI5Name;
            str = "DI" + 5;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量6名称
            strValue = m_DI6Name;
            str = "DI" + 6;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量7名称
            strValue = m_DI7Name;
            str = "DI" + 7;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量8名称
            strValue = m_DI8Name;
            str = "DI" + 8;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量9名称
            strValue = m_DI9Name;
            str = "DI" + 9;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量10名称
            strValue = m_DI10Name;
            str = "DI" + 10;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量11名称
            strValue = m_DI11Name;
            str = "DI" + 11;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量12名称
            strValue = m_DI12Name;
            str = "DI" + 12;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量13名称
            strValue = m_DI13Name;
            str = "DI" + 13;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量14名称
            strValue = m_DI14Name;
            str = "DI" + 14;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量15名称
            strValue = m_DI15Name;
            str = "DI" + 15;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            //开入量16名称
            strValue = m_DI16Name;
            str = "DI" + 16;
            flag = ModbusLinkLibDecl.WritePrivateProfileString(str, "DIName", strValue, m_DISettingFile) != 0;
            if (!flag)
                return false;

            // Only reached after all nineteen writes succeeded: three module keys and sixteen
            // channel names.
            return true;
        }

        /// <summary>
        /// Polls all sixteen channels in turn into the m_valueDI fields. Without a handle it clears
        /// every value and returns false, so old states are not shown as live after CloseDevice.
        /// With a handle it returns true without checking each call's result, so true means only
        /// that the device was open.
        /// </summary>
        public bool ReadValue()
        {
            if (m_hDevice == IntPtr.Zero)
            {
                m_valueDI1 = 0;
                m_valueDI2 = 0;
                m_valueDI3 = 0;
                m_valueDI4 = 0;
                m_valueDI5 = 0;
                m_valueDI6 = 0;
                m_valueDI7 = 0;
                m_valueDI8 = 0;
                m_valueDI9 = 0;
                m_valueDI10= 0;
                m_valueDI11 = 0;
                m_valueDI12 = 0;
                m_valueDI13 = 0;
                m_valueDI14 = 0;
                m_valueDI15 = 0;
                m_valueDI16 = 0;

                // After this zeroing, ValueDI reports "0" for every channel while the false return
                // lets the caller tell that the device is closed.
                return false;
            }

            //读开入量的值
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI1, 0);
            // Channel indexes are zero-based: index 1 fills m_valueDI2, and so on up to index 15
            // into m_valueDI16.
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI2, 1);
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI3, 2);
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI4, 3);
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI5, 4);
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI6, 5);
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI7, 6);
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI8, 7);
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI9, 8);
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI10, 9);
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI11, 10);
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI12, 11);
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI13, 12);
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI14, 13);
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI15, 14);
            ModbusLinkLibDecl.BGet_DI_One(m_hDevice, ref m_valueDI16, 15);
            return true;
        }

        /// <summary>
        /// Opens the module over serial. It makes one attempt, then up to three more with different
        /// framing parameters, and stops at the first valid handle. The Modbus unit ID passed is
        /// the configured Address.
        /// </summary>
        public bool OpenDevice()
        {
            int stat;
            int cntRetry;

            // Returns without touching m_State or m_hDevice, so a port of 0 gives false with no
            // status code. Otherwise the out argument below overwrites m_hDevice, so this expects
            // a device that is not already open.
            if (m_SerialPort == 0)
                return false;
            ///打开设备(串口号、地址、通讯波特率、校验方式、数据位数、停止位数、超时时间、打开后设备是否复位；返回设备指针)
            stat = ModbusLinkLibDecl.OpenDevice(m_SerialPort, m_Address, 9600, 0, 0, 1, 200, 0, out m_hDevice);

            // Makes at most three more attempts, each only while the handle is still zero; if the
            // first open succeeded, the first pass breaks at once. The worst case is four native
            // open calls in all.
            for (cntRetry = 0; cntRetry < 3; cntRetry++)
            {
                if (m_hDevice == IntPtr.Zero)
                    stat = ModbusLinkLibDecl.OpenDevice(m_SerialPort, m_Address, 9600, 0, 1, 2, 200, 0, out m_hDevice);
                // Success is judged by the handle, not by stat.
                if (m_hDevice != IntPtr.Zero)
                    break;
            }

            // On success m_State becomes 0. On failure it keeps the status of the last attempt
            // (the third retry's code when all four fail), and the method returns false.
            if (m_hDevice != IntPtr.Zero)
                m_State = 0;
            else
            {
                m_State = stat;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Does nothing and returns false when no handle is held, so a second call only returns
        /// false.
        /// </summary>
        public bool CloseDevice()
        {
            if (m_hDevice == IntPtr.Zero)
                return false;

            //关闭设备
            ModbusLinkLibDecl.CloseDevice(m_hDevice);
            // Resetting both fields makes later ReadValue calls zero the values and return false
            // until OpenDevice runs again.
            m_State = -1;
            m_hDevice = IntPtr.Zero;

            return true;
        }

        /// <summary>
        /// pos is 1-based: 1 to 16 return that channel's name, and any other value, including 0,
        /// returns an empty string.
        /// </summary>
        public string DIName(int pos)
        {
            string diName = "";
            // Each channel has its own field, so adding a channel means a new field, property and
            // case here and in ValueDI, plus a new block in both settings methods.
            switch (pos)
            {
                case 1:
                    diName = m_DI1Name;
                    break;
                case 2:
                    diName = m_DI2Name;
                    break;
                case 3:
                    diName = m_DI3Name;
                    break;
                case 4:
                    diName = m_DI4Name;
                    break;
                case 5:
                    diName = m_DI5Name;
                    break;
                case 6:
                    diName = m_DI6Name;
                    break;
                case 7:
                    diName = m_DI7Name;
                    break;
                case 8:
                    diName = m_DI8Name;
                    break;
                case 9:
                    diName = m_DI9Name;
                    break;
                case 10:
                    diName = m_DI10Name;
                    break;
                case 11:
                    diName = m_DI11Name;
                    break;
                case 12:
                    diName = m_DI12Name;
                    break;
                case 13:
                    diName = m_DI13Name;
                    break;
                case 14:
                    diName = m_DI14Name;
                    break;
                case 15:
                    diName = m_DI15Name;
                    break;
                case 16:
                    diName = m_DI16Name;
                    break;
            }
            return diName;
        }

        /// <summary>
        /// Uses the same 1-based mapping as DIName and returns the last polled state as decimal
        /// text. For example, pos 3 gives the value read from channel index 2, or "0" after a
        /// closed read; an out-of-range pos returns an empty string.
        /// </summary>
        public string ValueDI(int pos)
        {
            string valueDI = "";
            switch (pos)
            {
                case 1:
                    valueDI = "" + m_valueDI1;
                    break;
                case 2:
                    valueDI = "" + m_valueDI2;
                    break;
                case 3:
                    valueDI = "" + m_valueDI3;
                    break;
                case 4:
                    valueDI = "" + m_valueDI4;
                    break;
                case 5:
                    valueDI = "" + m_valueDI5;
                    break;
                case 6:
                    valueDI = "" + m_valueDI6;
                    break;
                case 7:
                    valueDI = "" + m_valueDI7;
                    break;
                case 8:
                    valueDI = "" + m_valueDI8;
                    break;
                case 9:
                    valueDI = "" + m_valueDI9;
                    break;
                case 10:
                    valueDI = "" + m_valueDI10;
                    break;
                case 11:
                    valueDI = "" + m_valueDI11;
                    break;
                case 12:
                    valueDI = "" + m_valueDI12;
                    break;
                case 13:
                    valueDI = "" + m_valueDI13;
                    break;
                case 14:
                    valueDI = "" + m_valueDI14;
                    break;
                case 15:
                    valueDI = "" + m_valueDI15;
                    break;
                case 16:
                    valueDI = "" + m_valueDI16;
                    break;
            }
            return valueDI;
        }

        /// <summary>
        /// Changing it makes the next ReadSettingFile or WriteSettingFile use another MODENCY
        /// section; it does not affect an open device.
        /// </summary>
        public UInt16 ModencyID
        {
            get { return m_ModencyID; }
            set { m_ModencyID = value; }
        }

        /// <summary>
        /// A new path applies from the next settings read or write.
        /// </summary>
        public String DISettingFile
        {
            get { return m_DISettingFile; }
            set { m_DISettingFile = value; }
        }

        #region 开入模块属性
        //模块名称
        public String DeviceName
        {
            get { return m_DeviceName; }
            set { m_DeviceName = value; }
        }

        //串口号
        public int SerialPort
        {
            // Setting the port or address does not change an open handle; the new value is used by
            // the next OpenDevice call.
            get { return m_SerialPort; }
            set { m_SerialPort = value; }
        }

        //地址
        public int Address
        {
            get { return m_Address; }
            set { m_Address = value; }
        }

        //开入量
        public int ValueDI1
        {
            // These setters change only the cached state, which the next ReadValue overwrites from
            // the device or zeroes.
            get { return m_valueDI1; }
            set { m_valueDI1 = value; }
        }

        //开入量
        public int ValueDI2
        {
            get { return m_valueDI2; }
            set { m_valueDI2 = value; }
        }

        //开入量
        public int ValueDI3
        {
            get { return m_valueDI3; }
            set { m_valueDI3 = value; }
        }

        //开入量
        public int ValueDI4
        {
            get { return m_valueDI4; }
            set { m_valueDI4 = value; }
        }

        //开入量
        public int ValueDI5
        {
            get { return m_valueDI5; }
            set { m_valueDI5 = value; }
        }

        //开入量
        public int ValueDI6
        {
            get { return m_valueDI6; }
            set { m_valueDI6 = value; }
        }

        //开入量
        public int ValueDI7
        {
            get { return m_valueDI7; }
            set { m_valueDI7 = value; }
        }

        //开入量
        public int ValueDI8
        {
            get { return m_valueDI8; }
            set { m_valueDI8 = value; }
        }

        //开入量
        public int ValueDI9
        {
            get { return m_valueDI9; }
            set { m_valueDI9 = value; }
        }

        //开入量
        public int ValueDI10
        {
            get { return m_valueDI10; }
            set { m_valueDI10 = value; }
        }

        //开入量
        public int ValueDI11
        {
            get { return m_valueDI11; }
            set { m_valueDI11 = value; }
        }

        //开入量
        public int ValueDI12
        {
            get { return m_valueDI12; }
            set { m_valueDI12 = value; }
        }

        //开入量
        public int ValueDI13
        {
            get { return m_valueDI13; }
            set { m_valueDI13 = value; }
        }

        //开入量
        public int ValueDI14
        {
            get { return m_valueDI14; }
            set { m_valueDI14 = value; }
        }

        //开入量
        public int ValueDI15
        {
            get { return m_valueDI15; }
            set { m_valueDI15 = value; }
        }

        //开入量
        public int ValueDI16
        {
            get { return m_valueDI16; }
            set { m_valueDI16 = value; }
        }

        //开入量1名称
        public String DI1Name
        {
            // Name setters change memory only; WriteSettingFile stores them, and
            // ModifyDISettingForm sets all sixteen on OK.
            get { return m_DI1Name; }
            set { m_DI1Name = value; }
        }

        //开入量2名称
        public String DI2Name
        {
            get { return m_DI2Name; }
            set { m_DI2Name = value; }
        }

        //开入量3名称
        public String DI3Name
        {
            get { return m_DI3Name; }
            set { m_DI3Name = value; }
        }

        //开入量4名称
        public String DI4Name
        {
            get { return m_DI4Name; }
            set { m_DI4Name = value; }
        }

        //开入量5名称
        public String DI5Name
        {
            get { return m_DI5Name; }
            set { m_DI5Name = value; }
        }

        //开入量6名称
        public String DI6Name
        {
            get { return m_DI6Name; }
            set { m_DI6Name = value; }
        }

        //开入量7名称
        public String DI7Name
        {
            get { return m_DI7Name; }
            set { m_DI7Name = value; }
        }

        //开入量8名称
        public String DI8Name
        {
            get { return m_DI8Name; }
            set { m_DI8Name = value; }
        }

        //开入量9名称
        public String DI9Name
        {
            get { return m_DI9Name; }
            set { m_DI9Name = value; }
        }

        //开入量10名称
        public String DI10Name
        {
            get { return m_DI10Name; }
            set { m_DI10Name = value; }
        }

        //开入量11名称
        public String DI11Name
        {
            get { return m_DI11Name; }
            set { m_DI11Name = value; }
        }

        //开入量12名称
        public String DI12Name
        {
            get { return m_DI12Name; }
            set { m_DI12Name = value; }
        }

        //开入量13名称
        public String DI13Name
        {
            get { return m_DI13Name; }
            set { m_DI13Name = value; }
        }

        //开入量14名称
        public String DI14Name
        {
            get { return m_DI14Name; }
            set { m_DI14Name = value; }
        }

        //开入量15名称
        public String DI15Name
        {
            get { return m_DI15Name; }
            set { m_DI15Name = value; }
        }

        //开入量16名称
        public String DI16Name
        {
            get { return m_DI16Name; }
            set { m_DI16Name = value; }
        }
        #endregion
    }
}
