/*
 * Holds one alarm record decoded from a Modbus read-register answer and formats it as text. The
 * two init methods read different register layouts: a station alarm has no record flags and sets
 * both to 0, and a string alarm carries voltage and resistance record flags before its text. Both
 * unpack the time as two byte fields per register with the year counted from 2000, and neither
 * catches an invalid time. ToString prints the time, both flags, the text and the type code.
 */
using System;
using System.Windows.Forms;
using static ModbusLinker.ModbusClass;

namespace ModbusLinker
{

    internal class CWarning:TreeNode
    {
        private DateTime WarnTime;
        /// <summary>
        /// Nonzero marks a linked voltage or resistance record; ToString shows 0 as no and any
        /// other value as yes.
        /// </summary>
        public int VolFlag,ResFlag;
        private string Content;
        private int WarnTypeID;

        public CWarning():base()
        {
        }

        ~CWarning(){}

        public void InitStationWarn(CANS_ReadReg ans)
        {
            ushort time1=ans.GetRegVal(0);
            ushort time2=ans.GetRegVal(1);
            ushort time3=ans.GetRegVal(2);
            WarnTime=new DateTime(time1/256+2000,time1%256,time2/256,time2%256,time3/256,time3%256);
            VolFlag=0;
            ResFlag=0;
            WarnTypeID=ans.GetRegVal(3);
            // Text starts at register 4 here but at register 6 for string alarms, after the two
            // flags.
            Content=ans.GetRegStringVal(4,70);
        }

        public void InitStringWarn(CANS_ReadReg ans)
        {
            ushort time1=ans.GetRegVal(0);
            ushort time2=ans.GetRegVal(1);
            ushort time3=ans.GetRegVal(2);
            WarnTime=new DateTime(time1/256+2000,time1%256,time2/256,time2%256,time3/256,time3%256);
            WarnTypeID=ans.GetRegVal(3);
            VolFlag=ans.GetRegVal(4);
            ResFlag=ans.GetRegVal(5);
            Content=ans.GetRegStringVal(6,70);
        }

        public override string ToString()
        {
            string Return = "告警记录\n---------------------------------";
            Return+= "\n告警时间:" +WarnTime.ToString()  ;
            Return+= "\n告警含有电压记录:"+VolFlag+"  "+(VolFlag==0?"否":"是");
            Return+= "\n告警含有内阻记录:"+ResFlag+"  "+(ResFlag==0?"否":"是");
            Return+= "\n告警内容:"+Content;
            Return+= "\n告警代码:"+WarnTypeID;

            return Return;

        }
    }
}
