/*
 * Decodes one charger record from registers 0 to 9 of a read answer into private fields, and
 * ToString renders it as a text block for a tree node. Call Init before ToString, or the listing
 * shows DateTime.MinValue and zeros.
 */
using System;

using static ModbusLinker.ModbusClass;
using System.Windows.Forms;

namespace ModbusLinker
{
    /// <summary>
    /// 当前数据记录
    /// </summary>
    public class CRecordUps : TreeNode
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
        /// 充电机状态
        /// </summary>
        UInt16 UpsState;
        /// <summary>
        ///  输出电压
        /// </summary>
        double Voltage;
        /// <summary>
        ///  输出电流
        /// </summary>
        double Current;
        /// <summary>
        ///  输出稳压精度
        /// </summary>
        double VolErr;
        /// <summary>
        ///  输出稳流精度
        /// </summary>
        double CurErr;
        /// <summary>
        ///  纹波系数
        /// </summary>
        double Ripple;

        /// <summary>
        /// 输出显示
        /// </summary>
        public override string ToString()
        { string buf = "Ups当前数据\n---------------------------------";

            buf += "\n时间:" + RecordTime.ToString();
            buf += "\n记录序号:" + RecordNo;
            // Only zero selects the first label; every nonzero state, not just 1, shows the
            // second.
            buf += "\n充电机状态:" + (UpsState==0?"浮充":"均充");
            buf += "\n输出电压:" + Voltage.ToString();
            buf += "\n输出电流:" + Current.ToString();
            buf += "\n输出稳压精度:" + VolErr.ToString();
            buf += "\n输出稳流精度:" + CurErr.ToString();
            buf += "\n纹波系数:" + Ripple.ToString();
            return buf;
        }
        public void Init(CANS_ReadReg ans)
        {
            UInt16 y, m, d;
            y=ans.GetRegVal(0);
            m = ans.GetRegVal(1);
            d = ans.GetRegVal(2);

            // Same byte packing as the insulation record: d = 7710 splits into minute 30 and
            // second 30, and impossible parts make the constructor throw.
            RecordTime = new DateTime(y / 256 + 2000, y % 256, m / 256, m % 256, d / 256, d % 256);

            RecordNo = ans.GetRegVal(3);
            UpsState = ans.GetRegVal(4);
            // Voltage is read with GetRegVal divided by 100.0, unlike the values that follow: raw
            // 22050 becomes 220.5.
            Voltage = ans.GetRegVal(5)/100.0;
            Current = ans.GetRegFloatVal(6,0)/100;
            VolErr = ans.GetRegFloatVal(7,0) / 100;
            CurErr = ans.GetRegFloatVal(8, 0) / 100;
            Ripple = ans.GetRegFloatVal(9, 0) / 100;
        }
    }
}
