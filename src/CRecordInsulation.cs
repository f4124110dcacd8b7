/*
 * Decodes one insulation-monitor record from a register answer into private fields and renders it
 * for display on a tree node. Init must run first; before that, ToString shows DateTime.MinValue
 * and zeros.
 */
using System;

using static ModbusLinker.ModbusClass;
using System.Windows.Forms;

namespace ModbusLinker
{
    /// <summary>
    /// 当前数据记录
    /// </summary>
    public class CRecordInsulation : TreeNode
    {
        /// <summary>
        /// 时间
        /// </summary>
        DateTime RecordTime;

        /// <summary>
        /// 序号
        /// </summary>
        int RecordNo;

        /// <summary>
        /// 正母线绝缘电阻
        /// </summary>
        double PosRes;
        /// <summary>
        ///  负母线绝缘电阻
        /// </summary>
        double NegRes;
        /// <summary>
        ///  正母线电压值
        /// </summary>
        double PosVol;
        /// <summary>
        ///  负母线电压值
        /// </summary>
        double NegVol;
        /// <summary>
        ///  母线总电压
        /// </summary>
        double TotalVol;
        
        /// <summary>
        /// 输出显示
        /// </summary>
        public override string ToString()
        { string buf = "绝缘监察当前数据\n---------------------------------";

            buf += "\n时间:" + RecordTime.ToString();
            buf += "\n记录序号:" + RecordNo;
            buf += "\n正母线绝缘电阻:" + PosRes.ToString();
            buf += "\n负母线绝缘电阻:" + NegRes.ToString();
            buf += "\n正母线电压值:" + PosVol.ToString();
            buf += "\n负母线电压值:" + NegVol.ToString();
            buf += "\n母线总电压:" + TotalVol.ToString();
            return buf;
        }
        public void Init(CANS_ReadReg ans)
        {
            UInt16 y, m, d;
            y=ans.GetRegVal(0);
            m = ans.GetRegVal(1);
            d = ans.GetRegVal(2);

            // Each of the first three registers packs two values, high byte then low byte, and the
            // year is stored as an offset from 2000. For example, m = 3850 gives day 15 and hour
            // 10. Out-of-range parts such as month 0 make the DateTime constructor throw
            // ArgumentOutOfRangeException.
            RecordTime = new DateTime(y / 256 + 2000, y % 256, m / 256, m % 256, d / 256, d % 256);
            RecordNo = ans.GetRegVal(3);
            // Hundredths with a floating divisor: raw 12345 becomes 123.45.
            PosRes = ans.GetRegVal(4)/100.0;
            NegRes = ans.GetRegVal(5)/100.0;
            PosVol = ans.GetRegFloatVal(6,0)/100;
            NegVol = ans.GetRegFloatVal(7,0) / 100;
            TotalVol = ans.GetRegFloatVal(8, 0) / 100;
           
        }
    }
}
