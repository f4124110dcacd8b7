/*
 * Maps blocks of Modbus holding registers onto tree nodes for field devices: three settings nodes
 * (digital-output module, insulation monitor, discharge unit) and three live-record nodes (digital
 * inputs, digital outputs, discharge state). InitSetting fills a settings node from a CANS_ReadReg
 * answer, and FormatSetting writes it back into a CREQ_WriteReg request at the same offsets, so
 * both methods of a class must change together. Each settings layout begins with a name read from
 * register 0 with length 15, and its next field sits at register 15. Init fills the record nodes,
 * and each class renders labelled multi-line text through ToString.
 */
using System;
using static ModbusLinker.ModbusClass;
using System.Windows.Forms;

namespace ModbusLinker
{
    /// <summary>
    /// Snapshot of 16 digital inputs packed into one register. Init must run before ToString,
    /// otherwise ToString shows the default DateTime, record number 0 and all inputs 0.
    /// </summary>
    public class CRecordDI : TreeNode
    {        
        private DateTime RecordTime;
        private int RecordNo;
        /// <summary>
        /// Bit mask of the inputs: bit 0 is input 1 and bit 15 is input 16.
        /// </summary>
        private UInt16 RecordData;
        public override string ToString()
        {
            string strOut = "开入量当前数据\n---------------------------------";
            strOut += "\n时间:" + RecordTime.ToString();
            strOut += "\n记录序号:" + RecordNo;
            // Tests bit i for input i+1, padded to three digits; for example a RecordData of
            // 0x0005 prints inputs 001 and 003 as 1 and the other fourteen as 0.
            for (int i = 0; i < 16; i++)
            {
                strOut += "\n开入量" + String.Format("{0:D3}", (i + 1)) + ":    \t" + ((RecordData & (1 << i)) > 0?"1":"0");
            }
            return strOut;
        }
        /// <summary>
        /// Reads registers 0 to 4 of the answer: three for the timestamp, one for the record number
        /// and one for the input mask.
        /// </summary>
        public void Init(CANS_ReadReg ans)
        {
            UInt16 u16reg1 = ans.GetRegVal(0);
            UInt16 u16reg2 = ans.GetRegVal(1);
            UInt16 u16reg3 = ans.GetRegVal(2);
            // Each timestamp register packs two byte-sized fields, high byte first: year offset
            // from 2000 and month, then day and hour, then minute and second. A register of 0x0305
            // yields 3 from the high byte (773 / 256) and 5 from the low byte (773 % 256).
            // Out-of-range fields such as month 0 or hour 24 make the DateTime constructor throw
            // ArgumentOutOfRangeException, and the record number and mask below are then not
            // updated.
            RecordTime = new DateTime(u16reg1 / 256 + 2000, u16reg1 % 256, u16reg2 / 256, u16reg2 % 256, u16reg3 / 256, u16reg3 % 256);
            RecordNo = ans.GetRegVal(3);
            RecordData = ans.GetRegVal(4);
        }
    };
    /// <summary>
    /// Settings of one digital-output module: name, serial port, address, and a level and a
    /// four-register name for each of its 16 outputs.
    /// </summary>
    public class CDeviceDO : TreeNode
    {
        /// <summary>
        /// Zero-based module index; labels show it plus one, so index 0 appears as module 1.
        /// </summary>
        public UInt16 m_DONo = 0xffff;   //开出信息号
        public String DeviceName;       //装置名称(15字符)
        public int SerialPort;    //串口号
        public int Address;       //开出模块地址
        public int DO1Level;      //开出模块1级别
        public int DO2Level;      //开出模块2级别
        public int DO3Level;      //开出模块3级别
        public int DO4Level;      //开出模块4级别
        public int DO5Level;      //开出模块5级别
        public int DO6Level;      //开出模块6级别
        public int DO7Level;      //开出模块7级别
        public int DO8Level;      //开出模块8级别
        public int DO9Level;      //开出模块9级别
        public int DO10Level;     //开出模块10级别
        public int DO11Level;     //开出模块11级别
        public int DO12Level;     //开出模块12级别
        public int DO13Level;     //开出模块13级别
        public int DO14Level;     //开出模块14级别
        public int DO15Level;     //开出模块15级别
        public int DO16Level;     //开出模块16级别

        public String DO1Name;          //开出量1名称(4字符)
        public String DO2Name;          //开出量2名称
        public String DO3Name;          //开出量3名称
        public String DO4Name;          //开出量4名称
        public String DO5Name;          //开出量5名称
        public String DO6Name;          //开出量6名称
        public String DO7Name;          //开出量7名称
        public String DO8Name;          //开出量8名称
        public String DO9Name;          //开出量9名称
        public String DO10Name;         //开出量10名称
        public String DO11Name;         //开出量11名称
        public String DO12Name;         //开出量12名称
        public String DO13Name;         //开出量13名称
        public String DO14Name;         //开出量14名称
        public String DO15Name;         //开出量15名称
        public String DO16Name;         //开出量16名称

        public int DO1State;     //开出量1状态
        public int DO2State;     //开出量2状态
        public int DO3State;     //开出量3状态
        public int DO4State;     //开出量4状态
        public int DO5State;     //开出量5状态
        public int DO6State;     //开出量6状态
        public int DO7State;     //开出量7状态
        public int DO8State;     //开出量8状态
        public int DO9State;     //开出量9状态
        public int DO10State;    //开出量10状态
        public int DO11State;    //开出量11状态
        public int DO12State;    //开出量12状态
        public int DO13State;    //开出量13状态
        public int DO14State;    //开出量14状态
        public int DO15State;    //开出量15状态
        public int DO16State;    //开出量16状态
        public int modifyK;      //是否可更改
        
        /// <summary>
        /// Gives the node a provisional label with the one-based module number; InitSetting later
        /// appends the device name.
        /// </summary>
        public CDeviceDO(UInt16 no)
        {
            Text = "开出模块" + (no + 1) + ":";
            m_DONo = no;
        }
        ~CDeviceDO()
        {
        }

        /// <summary>
        /// Register layout: name from 0, serial port at 15, address at 16, levels of outputs 1 to
        /// 16 at 17 to 32, then four registers of name per output from 33. Output 2's name
        /// therefore starts at 37 and output 16's at 93, so the read needs an answer of at least 97
        /// registers.
        /// </summary>
        public void InitSetting(CANS_ReadReg ans)
        {
            int nAnsReg = 15;
            DeviceName = ans.GetRegStringVal(0, 15);
            // Set whole, so reading again does not repeat the name.
            Text = "开出模块" + (m_DONo + 1) + ":" + DeviceName;
            // The post-increment reads at the current offset and then advances it, so each numeric
            // field takes exactly one register in declaration order.
            SerialPort = ans.GetRegVal((nAnsReg++));
            Address = ans.GetRegVal((nAnsReg++));
            DO1Level = ans.GetRegVal((nAnsReg++));
            DO2Level = ans.GetRegVal((nAnsReg++));
            DO3Level = ans.GetRegVal((nAnsReg++));
            DO4Level = ans.GetRegVal((nAnsReg++));
            DO5Level = ans.GetRegVal((nAnsReg++));
            DO6Level = ans.GetRegVal((nAnsReg++));
            DO7Level = ans.GetRegVal((nAnsReg++));
            DO8Level = ans.GetRegVal((nAnsReg++));
            DO9Level = ans.GetRegVal((nAnsReg++));
            DO10Level = ans.GetRegVal((nAnsReg++));
            DO11Level = ans.GetRegVal((nAnsReg++));
            DO12Level = ans.GetRegVal((nAnsReg++));
            DO13Level = ans.GetRegVal((nAnsReg++));
            DO14Level = ans.GetRegVal((nAnsReg++));
            DO15Level = ans.GetRegVal((nAnsReg++));
            DO16Level = ans.GetRegVal((nAnsReg++));
            // Names take four registers each, so the counter moves by 4 after each one; the last
            // name needs no step because nothing follows it.
            DO1Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO2Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO3Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO4Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO5Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO6Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO7Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO8Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO9Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO10Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO11Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO12Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO13Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO14Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO15Name = ans.GetRegStringVal(nAnsReg, 4); nAnsReg += 4;
            DO16Name = ans.GetRegStringVal(nAnsReg, 4);
        }
        /// <summary>
        /// Writes the same layout InitSetting reads, at the same offsets, so a value read and
        /// written back without edits lands in the same register.
        /// </summary>
        public void FormatSetting(CREQ_WriteReg req)
        {
            int nAnsReg = 15;
            req.SetRegString(0, 15, DeviceName);
            // Casting to UInt16 in the default unchecked context keeps the low 16 bits, so -1 is
            // sent as 65535 and 65536 as 0.
            req.SetReg((nAnsReg++), (UInt16)SerialPort);
            req.SetReg((nAnsReg++), (UInt16)Address);
            req.SetReg((nAnsReg++), (UInt16)DO1Level);
            req.SetReg((nAnsReg++), (UInt16)DO2Level);
            req.SetReg((nAnsReg++), (UInt16)DO3Level);
            req.SetReg((nAnsReg++), (UInt16)DO4Level);
            req.SetReg((nAnsReg++), (UInt16)DO5Level);
            req.SetReg((nAnsReg++), (UInt16)DO6Level);
            req.SetReg((nAnsReg++), (UInt16)DO7Level);
            req.SetReg((nAnsReg++), (UInt16)DO8Level);
            req.SetReg((nAnsReg++), (UInt16)DO9Level);
            req.SetReg((nAnsReg++), (UInt16)DO10Level);
            req.SetReg((nAnsReg++), (UInt16)DO11Level);
            req.SetReg((nAnsReg++), (UInt16)DO12Level);
            req.SetReg((nAnsReg++), (UInt16)DO13Level);
            req.SetReg((nAnsReg++), (UInt16)DO14Level);
            req.SetReg((nAnsReg++), (UInt16)DO15Level);
            req.SetReg((nAnsReg++), (UInt16)DO16Level);
            req.SetRegString(nAnsReg, 4, DO1Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO2Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO3Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO4Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO5Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO6Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO7Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO8Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO9Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO10Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO11Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO12Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO13Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO14Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO15Name); nAnsReg += 4;
            req.SetRegString(nAnsReg, 4, DO16Name);
        }
        /// <summary>
        /// Builds the display text for the module's settings: name, port, address, then all 16
        /// levels followed by all 16 names; the state fields are not included.
        /// </summary>
        public override string ToString()
        {
            string strOut = "开出模块定值\n---------------------------------";
            strOut += "\n开出模块名称:" + DeviceName;
            strOut += "\n串口号:" + SerialPort;
            strOut += "\n通讯地址:" + Address;
            strOut += "\n开出量1级别:" + DO1Level;
            strOut += "\n开出量2级别:" + DO2Level;
            strOut += "\n开出量3级别:" + DO3Level;
            strOut += "\n开出量4级别:" + DO4Level;
            strOut += "\n开出量5级别:" + DO5Level;
            strOut += "\n开出量6级别:" + DO6Level;
            strOut += "\n开出量7级别:" + DO7Level;
            strOut += "\n开出量8级别:" + DO8Level;
            strOut += "\n开出量9级别:" + DO9Level;
            strOut += "\n开出量10级别:" + DO10Level;
            strOut += "\n开出量11级别:" + DO11Level;
            strOut += "\n开出量12级别:" + DO12Level;
            strOut += "\n开出量13级别:" + DO13Level;
            strOut += "\n开出量14级别:" + DO14Level;
            strOut += "\n开出量15级别:" + DO15Level;
            strOut += "\n开出量16级别:" + DO16Level;
            strOut +="\n开出量1名称:" + DO1Name;
            strOut +="\n开出量2名称:" + DO2Name;    
            strOut +="\n开出量3名称:" + DO3Name;    
            strOut +="\n开出量4名称:" + DO4Name;    
            strOut +="\n开出量5名称:" + DO5Name;    
            strOut +="\n开出量6名称:" + DO6Name;    
            strOut +="\n开出量7名称:" + DO7Name;    
            strOut +="\n开出量8名称:" + DO8Name;    
            strOut +="\n开出量9名称:" + DO9Name;    
            strOut +="\n开出量10名称:" + DO10Name;  
            strOut +="\n开出量11名称:" + DO11Name;  
            strOut +="\n开出量12名称:" + DO12Name;  
            strOut +="\n开出量13名称:" + DO13Name;  
            strOut +="\n开出量14名称:" + DO14Name;  
            strOut +="\n开出量15名称:" + DO15Name;  
            strOut +="\n开出量16名称:" + DO16Name;  
            return strOut;
            
        }
        
    };
    /// <summary>
    /// Settings of an insulation monitoring module: only the name and, at registers 15 and 16, the
    /// serial port and address.
    /// </summary>
    public class CDeviceInsulation : TreeNode
    {
        /// <summary>
        /// Zero-based index, shown plus one in the label.
        /// </summary>
        public UInt16 m_InsulationNo = 0xffff;
        public String DeviceName;       //装置名称(15字符)
        public int SerialPort;    //串口号
        public int Address;

        public CDeviceInsulation(UInt16 no)
        {
            Text = "绝缘监察模块" + (no + 1) + ":";
            m_InsulationNo = no;
        }
        ~CDeviceInsulation()
        {
        }

        /// <summary>
        /// Same name handling as the digital-output module: the label is rebuilt in full from the
        /// index and name, so a second read does not stack names.
        /// </summary>
        public void InitSetting(CANS_ReadReg ans)
        {
            int nAnsReg = 15;
            DeviceName = ans.GetRegStringVal(0, 15);
            Text = "绝缘监察模块" + (m_InsulationNo + 1) + ":" + DeviceName;
            SerialPort = ans.GetRegVal((nAnsReg++));
            Address = ans.GetRegVal((nAnsReg++));
        }
        /// <summary>
        /// Mirror of InitSetting over registers 0 to 16; the UInt16 casts wrap values outside 0 to
        /// 65535.
        /// </summary>
        public void FormatSetting(CREQ_WriteReg req)
        {
            int nAnsReg = 15;
            req.SetRegString(0, 15, DeviceName);
            req.SetReg((nAnsReg++), (UInt16)SerialPort);
            req.SetReg((nAnsReg++), (UInt16)Address);
        }
        public override string ToString()
        {
            string strOut = "绝缘监察模块定值\n---------------------------------";
            strOut += "\n绝缘监察模块名称:" + DeviceName;
            strOut += "\n串口号:" + SerialPort;
            strOut += "\n通讯地址:" + Address;
            return strOut;

        }

    };
    /// <summary>
    /// Settings of a discharge unit: name, then port, address, end voltage, discharge time and
    /// current at registers 15 to 19.
    /// </summary>
    public class CDeviceDischarge : TreeNode
    {
        public UInt16 m_DisNo = 0xffff;
        public String DeviceName;       //装置名称(15字符)
        public int SerialPort;    //串口号
        public int Address;
        /// <summary>
        /// Held as the register value divided by ten, as InitSetting and FormatSetting scale it.
        /// </summary>
        public double EndVol;        //终止放电电压
        public int DisTime;       //放电时间
        public double DisCurrent;    //放电电流
        
        public CDeviceDischarge(UInt16 no)
        {
            Text = "放电装置" + (no + 1) + ":";
            m_DisNo = no;
        }
        ~CDeviceDischarge()
        {
        }
        public void InitSetting(CANS_ReadReg ans)
        {
            int nAnsReg = 15;
            DeviceName = ans.GetRegStringVal(0, 15);
            Text = "放电装置" + (m_DisNo + 1) + ":" + DeviceName;
            SerialPort = ans.GetRegVal((nAnsReg++));
            Address = ans.GetRegVal((nAnsReg++));
            // Voltage and current registers carry tenths; dividing by 10.0f keeps the division in
            // floating point, so a raw 2205 becomes 220.5 rather than 220.
            EndVol = ans.GetRegFloatVal((nAnsReg++), 0) / 10.0f;
            DisTime = ans.GetRegVal((nAnsReg++));
            DisCurrent = ans.GetRegFloatVal((nAnsReg++), 0) / 10.0f;
        }
        /// <summary>
        /// Writes registers 0 to 19 in the same order InitSetting reads them.
        /// </summary>
        public void FormatSetting(CREQ_WriteReg req)
        {
            int nAnsReg = 15;
            req.SetRegString(0, 15, DeviceName);
            req.SetReg((nAnsReg++), (UInt16)SerialPort);
            req.SetReg((nAnsReg++), (UInt16)Address);
            // Scales back to tenths and truncates toward zero in the cast, so 220.57 is sent as
            // 2205 and any digit past the first decimal is lost; values that scale above 65535 or
            // below zero wrap.
            req.SetReg((nAnsReg++), (UInt16)(EndVol * 10.0f));
            req.SetReg((nAnsReg++), (UInt16)DisTime);
            req.SetReg((nAnsReg++), (UInt16)(DisCurrent * 10.0f));
        }
        /// <summary>
        /// Shows the scaled values, not the raw register numbers.
        /// </summary>
        public override string ToString()
        {
            string strOut = "放电装置定值\n---------------------------------";
            strOut += "\n放电装置名称:" + DeviceName;
            strOut += "\n串口号:" + SerialPort;
            strOut += "\n通讯地址:" + Address;
            strOut += "\n终止放电电压:" + EndVol;
            strOut += "\n放电时间(分):" + DisTime;
            strOut += "\n放电电流(A):" + DisCurrent;
            return strOut;

        }
    };
    /// <summary>
    /// Snapshot of 16 output states, one register each, with the same timestamp layout as the input
    /// record.
    /// </summary>
    public class CRecordDO : TreeNode
    {
        private DateTime RecordTime;
        private int RecordNo;
        private byte RecordData1;
        private byte RecordData2;
        private byte RecordData3;
        private byte RecordData4;
        private byte RecordData5;
        private byte RecordData6;
        private byte RecordData7;
        private byte RecordData8;
        private byte RecordData9;
        private byte RecordData10;
        private byte RecordData11;
        private byte RecordData12;
        private byte RecordData13;
        private byte RecordData14;
        private byte RecordData15;
        private byte RecordData16;
        
        /// <summary>
        /// Prints each output state as its numeric byte value, unlike the input record, which
        /// prints single bits.
        /// </summary>
        public override string ToString()
        {
            string strOut = "开出量当前数据\n---------------------------------";
            strOut += "\n时间:" + RecordTime.ToString();
            strOut += "\n记录序号:" + RecordNo;
            strOut += "\n开出量1:    \t" + RecordData1;
            strOut += "\n开出量2:    \t" + RecordData2;
            strOut += "\n开出量3:    \t" + RecordData3;
            strOut += "\n开出量4:    \t" + RecordData4;
            strOut += "\n开出量5:    \t" + RecordData5;
            strOut += "\n开出量6:    \t" + RecordData6;
            strOut += "\n开出量7:    \t" + RecordData7;
            strOut += "\n开出量8:    \t" + RecordData8;
            strOut += "\n开出量9:    \t" + RecordData9;
            strOut += "\n开出量10:    \t" + RecordData10;
            strOut += "\n开出量11:    \t" + RecordData11;
            strOut += "\n开出量12:    \t" + RecordData12;
            strOut += "\n开出量13:    \t" + RecordData13;
            strOut += "\n开出量14:    \t" + RecordData14;
            strOut += "\n开出量15:    \t" + RecordData15;
            strOut += "\n开出量16:    \t" + RecordData16;
        
            
            return strOut;

        }
        /// <summary>
        /// Registers 0 to 2 carry the packed timestamp, decoded as in CRecordDI.Init and throwing
        /// on the same invalid fields; register 3 holds the record number and registers 4 to 19 the
        /// states of outputs 1 to 16.
        /// </summary>
        public void Init(CANS_ReadReg ans)
        {
            UInt16 u16reg1 = ans.GetRegVal(0);
            UInt16 u16reg2 = ans.GetRegVal(1);
            UInt16 u16reg3 = ans.GetRegVal(2);
            RecordTime = new DateTime(u16reg1 / 256 + 2000, u16reg1 % 256, u16reg2 / 256, u16reg2 % 256, u16reg3 / 256, u16reg3 % 256);
            RecordNo = ans.GetRegVal(3);
            // The byte cast keeps only the low 8 bits, so a register of 0x0101 is stored as 1.
            RecordData1 = (byte)ans.GetRegVal(4);
            RecordData2 = (byte)ans.GetRegVal(5);
            RecordData3 = (byte)ans.GetRegVal(6);
            RecordData4 = (byte)ans.GetRegVal(7);
            RecordData5 = (byte)ans.GetRegVal(8);
            RecordData6 = (byte)ans.GetRegVal(9);
            RecordData7 = (byte)ans.GetRegVal(10);
            RecordData8 = (byte)ans.GetRegVal(11);
            RecordData9 = (byte)ans.GetRegVal(12);
            RecordData10 = (byte)ans.GetRegVal(13);
            RecordData11 = (byte)ans.GetRegVal(14);
            RecordData12 = (byte)ans.GetRegVal(15);
            RecordData13 = (byte)ans.GetRegVal(16);
            RecordData14 = (byte)ans.GetRegVal(17);
            RecordData15 = (byte)ans.GetRegVal(18);
            RecordData16 = (byte)ans.GetRegVal(19);
        }
    };
    /// <summary>
    /// Current discharge state taken from a single register.
    /// </summary>
    public class CRecordDisCharge : TreeNode
    {
        private int State;    //状态
    public override string ToString()
    {
        string strOut = "放电装置当前状态\n---------------------------------";
        // Only the value 1 is labelled as discharging; 0 and any other value get the
        // not-discharging label, while the raw number is printed before it.
        strOut += "\n状态:" + State + "  " + (State==1?"正在放电":"没放电");

        return strOut;

        }
        public void Init(CANS_ReadReg ans)
        {
            // Reads register 0 only; any further registers in the answer are not used.
            State = ans.GetRegVal(0);
        }
    };
}
