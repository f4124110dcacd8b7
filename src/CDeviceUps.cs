/*
 * Holds one charger-monitor module's settings on a tree node: a 15-register name at 0, then
 * SerialPort, Address, mVol, jcVol and fcVol at registers 15 to 19. InitSetting reads that layout,
 * FormatSetting writes it back in the same shape, and ModifyUpsSettingForm edits the public
 * fields.
 */
using System;

using System.Windows.Forms;
using static ModbusLinker.ModbusClass;

namespace ModbusLinker
{
    public class CDeviceUps : TreeNode
    {
        /// <summary>
        /// Zero-based; the node label shows it plus one.
        /// </summary>
        public ushort m_UpsNo;
        public string DeviceName;
        public int SerialPort;
        public int Address;
        /// <summary>
        /// mVol, jcVol and fcVol are raw register integers, with no scaling applied in either
        /// direction.
        /// </summary>
        public int mVol;
        public int jcVol;
        public int fcVol;
       
        public CDeviceUps(UInt16 no)
        {
            this.Text = "充电机监测模块"+(no+1) + ":";
            this.m_UpsNo = no;
        }

        ~CDeviceUps()
        {
        }

        /// <summary>
        /// The name takes 15 registers from 0, so the numeric fields start at 15. Text is set whole,
        /// so calling it twice does not repeat the name.
        /// </summary>
        public void InitSetting(CANS_ReadReg ans)
        {
            int i = 15;
            DeviceName = ans.GetRegStringVal(0, 15);
            Text = "充电机监测模块" + (m_UpsNo + 1) + ":" + DeviceName;
            SerialPort = ans.GetRegVal(i++);
            Address = ans.GetRegVal(i++);
            mVol = ans.GetRegVal(i++);
            jcVol = ans.GetRegVal(i++);
            fcVol = ans.GetRegVal(i++);
        }
        /// <summary>
        /// Uses the offsets from InitSetting; the int fields are cast to ushort unchecked, so -1
        /// goes out as 65535.
        /// </summary>
        public void FormatSetting(CREQ_WriteReg req)
        {
          int i = 15;
            req.SetRegString(0,15, DeviceName);
            req.SetReg(i++,(ushort)SerialPort);
            req.SetReg(i++, (ushort)Address);
            req.SetReg(i++, (ushort)mVol);
            req.SetReg(i++, (ushort)jcVol);
            req.SetReg(i++, (ushort)fcVol);
        }

        public override string ToString()
        {
            string buf = "充电机监测模块定值\n---------------------------------";
            buf += "\n充电机监测模块名称:" + DeviceName;
            buf += "\n串口号:"+SerialPort.ToString();
            buf += "\n通讯地址:"+Address.ToString();
            buf += "\n母线电压:" + mVol.ToString();
            buf += "\n均充电压：" + jcVol.ToString();
            buf+="\n浮充电压："+fcVol.ToString();

        
            return buf;

        }
    }
}
