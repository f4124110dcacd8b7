/*
 * Keeps the settings of one digital-input module on a tree node and moves them between Modbus
 * register blocks and fields. InitSetting decodes a read answer, FormatSetting encodes the same
 * fields into a write request, and ToString turns them into a multi-line listing. Both register
 * methods use one layout: a 15-register name at 0, the serial port at 15, the address at 16, then
 * sixteen 4-register input names from 17 through 80. Changing an offset in one method means
 * changing it in the other.
 */
using System;

using System.Windows.Forms;
using static ModbusLinker.ModbusClass;

namespace ModbusLinker
{
    public partial class CDeviceDI : TreeNode
    {
        
        /// <summary>
        /// Zero-based module index; the node text shows it plus one, so index 0 is labelled module
        /// 1.
        /// </summary>
        public ushort m_DINo;

      

        public CDeviceDI(UInt16 no)
        {
            // Until InitSetting runs, the label ends with the colon and has no name.
            this.Text ="开入模块"+(no+1) + ":";
            this.m_DINo = no;
        }

        ~CDeviceDI()
        {
        }

       

        /// <summary>
        /// The index i starts at 15 because the name fills registers 0 to 14 and is read by fixed
        /// position, not through i.
        /// </summary>
        public void InitSetting(CANS_ReadReg ans)
        {
            int i = 15;
            DeviceName = ans.GetRegStringVal(0, 15);
            // The label is rebuilt whole, so a second call replaces the name rather than appending
            // to it.
            Text = "开入模块" + (m_DINo + 1) + ":" + DeviceName;
            SerialPort = ans.GetRegVal(i++);
            Address = ans.GetRegVal(i++);
            // Each input name spans 4 registers and i steps by 4 after each, so DI1Name is at 17,
            // DI2Name at 21 and DI16Name at 77.
            DI1Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI2Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI3Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI4Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI5Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI6Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI7Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI8Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI9Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI10Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI11Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI12Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI13Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI14Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI15Name = ans.GetRegStringVal(i, 4);
            i = i + 4;
            DI16Name = ans.GetRegStringVal(i, 4);
        }
        /// <summary>
        /// Mirrors InitSetting offset for offset, so a block that is read, edited and written back
        /// keeps every field in place.
        /// </summary>
        public void FormatSetting(CREQ_WriteReg req)
        {
            int i = 15;
            req.SetRegString(0, 15, DeviceName);
            req.SetReg(i++, (ushort)SerialPort);
            req.SetReg(i++, (ushort)Address);
            req.SetRegString(i, 4, DI1Name);
            i = i + 4;
            req.SetRegString(i, 4, DI2Name);
            i = i + 4;
            req.SetRegString(i, 4, DI3Name);
            i = i + 4;
            req.SetRegString(i, 4, DI4Name);
            i = i + 4;
            req.SetRegString(i, 4, DI5Name);
            i = i + 4;
            req.SetRegString(i, 4, DI6Name);
            i = i + 4;
            req.SetRegString(i, 4, DI7Name);
            i = i + 4;
            req.SetRegString(i, 4, DI8Name);
            i = i + 4;
            req.SetRegString(i, 4, DI9Name);
            i = i + 4;
            req.SetRegString(i, 4, DI10Name);
            i = i + 4;
            req.SetRegString(i, 4, DI11Name);
            i = i + 4;
            req.SetRegString(i, 4, DI12Name);
            i = i + 4;
            req.SetRegString(i, 4, DI13Name);
            i = i + 4;
            req.SetRegString(i, 4, DI14Name);
            i = i + 4;
            req.SetRegString(i, 4, DI15Name);
            i = i + 4;
            req.SetRegString(i, 4, DI16Name);
        }

        public override string ToString()
        {
            string buf = "开入模块定值\n---------------------------------";
            buf += "\n开入模块名称:" + DeviceName;
            buf += "\n串口号:"+SerialPort.ToString();
            buf += "\n通讯地址:"+Address.ToString();
            buf += "\n开入量1名称:"+DI1Name;
            buf += "\n开入量2名称:"+DI2Name;
            buf += "\n开入量3名称:"+DI3Name;
            buf += "\n开入量4名称:"+DI4Name;
            buf += "\n开入量5名称:"+DI5Name;
            buf += "\n开入量6名称:"+DI6Name;
            buf += "\n开入量7名称:"+DI7Name;
            buf += "\n开入量8名称:"+DI8Name;
            buf += "\n开入量9名称:" +DI9Name;
            buf += "\n开入量10名称:"+DI10Name;
            buf += "\n开入量11名称:"+DI11Name;
            buf += "\n开入量12名称:"+DI12Name;
            buf += "\n开入量13名称:"+DI13Name;
            buf += "\n开入量14名称:"+DI14Name;
            buf += "\n开入量15名称:"+DI15Name;
            buf += "\n开入量16名称:"+DI16Name;
            return buf;

        }
    }
}
