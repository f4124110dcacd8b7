/*
 * Holds one battery string's record, filled from Modbus read-register answers, and turns it into a
 * text report. The general Init methods decode a packed timestamp and string-level totals, and the
 * indexed Init methods write per-cell values into fixed 300-slot arrays. ToString chooses one of
 * seven private formatters by the layout number given to the constructor. Each formatter prints
 * its header fields and then, except layout 6, one row per cell up to CellNum, so CellNum must be
 * set before formatting.
 */
using System;
using System.Windows.Forms;
using static ModbusLinker.ModbusClass;

namespace ModbusLinker
{
    /// <summary>
    /// Derives from TreeNode, so a record can be added to a Windows Forms tree; all report state
    /// lives in the private fields below.
    /// </summary>
    internal class CRecordString:TreeNode
    {
        /// <summary>
        /// Number of cell rows to print; InitGeneral clamps it to the array length and
        /// InitStateGeneral clamps it to 300 again, keeping the print loops inside the arrays.
        /// </summary>
        public int CellNum;
        /// <summary>
        /// Per-cell arrays are indexed from 0 with room for 300 cells; slots at or past CellNum are
        /// not printed.
        /// </summary>
        private double[] CellVol=new double[300];
        private double[] CellTemp=new double[300];
        private double[] CellCap=new double[300];
        private double[] CellCap1=new double[300];
        private double[] CellRes=new double[300];
        private double[] CellResRate=new double[300];
        private double[] CellSOH=new double[300];
        private double[] CellLinkRes = new double[300];
        private int[] CellStatus=new int[300];
        /// <summary>
        /// Printed as 4-digit hex by the current-data layout, e.g. 10 prints as 000A.
        /// </summary>
        private int[] BateCellStatus=new int[300];
        private int m_Type;
        /// <summary>
        /// RecordTime serves the current, warning and group layouts; the _Vol, _Tem and _Res times
        /// belong to separate history snapshots.
        /// </summary>
        private DateTime RecordTime,RecordTime_Vol,RecordTime_Tem,RecordTime_Res;
        private int RecordNo;
        private int StringStatus;
        private double TotalVol;
        /// <summary>
        /// Suffixed totals keep the voltage and resistance history snapshots apart, so
        /// ToHistoryString can print both side by side.
        /// </summary>
        private double TotalVol_Vol;
        private double TotalVol_Tem;
        private double TotalVol_Res;
        private double Current;
        private double Current_Vol;
        private double Current_Res;
        private double Current_Tem;
        /// <summary>
        /// Signed total current printed by layouts 0, 2, 3 and 6.
        /// </summary>
        private double Current_F;
        private double Flo_Current;
        private double Flo_Current_Vol;
        private double Flo_Current_Tem;
        private double Flo_Current_Res;
        private double His_Temp_Tem;
        private double His_Temp_Res;
        private double His_Temp_Vol;
        private double Temp1;
        private double Temp2;
        private int Max_Vol;
        private int Min_Vol;
        private int Max_Res;
        private int Juncha;
        private int Jcha;
        private int danti_Cap_min;
        private int danti_cap_time;
        private int Tol_Cap_min;
        private int Tol_cap_time;
        private int Warning_sta;
        private double Ripple;
        private int TotalVolState;
        private int CurrentState;

        /// <summary>
        /// type selects the ToString layout: 0 current data, 1 to 5 history and warning views, 6
        /// time with total voltage and current; any other value falls back to the base text.
        /// </summary>
        public CRecordString(int type):base()
        {
            m_Type=type;
        }

        ~CRecordString(){}

        public bool ReadCurrentVol()
        {
            return true;
        }

        public bool ReadHistoricalVol()
        {
            return true;
        }

        public bool ReadWarningVol()
        {
            return true;
        }

        public bool ReadCurrentRes()
        {
            return true;
        }

        public bool ReadHistoricalRes()
        {
            return true;
        }

        public bool ReadWarningRes()
        {
            return true;
        }
        public void Init()
        {            
        }

        /// <summary>
        /// Layout 1: voltage and resistance history headers in two tab-separated columns, then one
        /// row per cell with number, voltage, temperature and resistance.
        /// </summary>
        private string ToHistoryString()
        {
            string Return = "\n------------------------------------------";
            Return+= "\n电压温度历史记录\t\t\t内阻历史记录 ";
            Return+= "\n时间:" +RecordTime_Vol.ToString()  ;
            Return+= "\t\t\t时间: " +RecordTime_Res.ToString() +"";
            Return+= "\n总电压:"+TotalVol_Vol;
            Return+= "\t\t\t总电压:"+TotalVol_Res;
            Return+= "\n浮充电流:"+Flo_Current_Vol;
            Return+= "\t\t\t浮充电流:"+Flo_Current_Res;
            Return+= "\n充放电电流:"+Current_Vol;
            Return+= "\t\t\t充放电电流:"+Current_Res;
            Return+= "\n环境温度:"+His_Temp_Vol;
            Return+= "\t\t\t环境温度:"+His_Temp_Res;
            Return+= "\n电池节数:"+CellNum;
            Return+= "\n电池序号\t电池电压\t电池温度\t电池内阻 ";

            for(int i=0;i<CellNum;i++)
            {
                // HisRes_NoShow is read from a new CStationTcpModbus made for each row: 1 prints
                // voltage and temperature with a placeholder for resistance, 2 placeholders for
                // both, anything else all three values; the reset to 0 touches only that instance.
                CStationTcpModbus Station = new CStationTcpModbus();
                if(Station.HisRes_NoShow==1)
                {
                    // Cell numbers print 1-based and zero-padded by D3, e.g. index 0 prints as
                    // 001; cell values use three decimals.
                    Return+= "\n"+string.Format("{0:D3}",i+1)+":    \t"+this.CellVol[i].ToString("F3")+"   \t"+this.CellTemp[i].ToString("F3");
                    Return+="   \t无";
                    Station.HisRes_NoShow=0;
                }
                else if(Station.HisRes_NoShow==2)
                {
                    Return+= "\n"+string.Format("{0:D3}",i+1)+":    \t"+this.CellVol[i].ToString("F3")+"   \t无   \t无";
                    Station.HisRes_NoShow=0;
                }
                else
                    Return+= "\n"+string.Format("{0:D3}",i+1)+":    \t"+this.CellVol[i].ToString("F3")+"   \t"+this.CellTemp[i].ToString("F3")+"   \t"+CellRes[i].ToString("F3");	
            }

            return Return;
        }

        /// <summary>
        /// Layout 4: voltage history only, with voltage and temperature per cell and a dash
        /// placeholder in the resistance column.
        /// </summary>
        private string ToHistoryString2()
        {
            string Return = "\n------------------------------------------";
            Return+= "\n电压温度历史记录";
            Return+= "\n时间:" +RecordTime_Vol.ToString()  ;
            Return+= "\n总电压:"+TotalVol_Vol;
            Return+= "\n浮充电流:"+Flo_Current_Vol;
            Return+= "\n充放电电流:"+Current_Vol;
            Return+= "\n环境温度:"+His_Temp_Vol;
            Return+= "\n电池节数:"+CellNum;
            Return+= "\n电池序号\t电池电压\t电池温度\t电池内阻 ";

            for(int i=0;i<CellNum;i++)
            {
                Return+= "\n"+string.Format("{0:D3}",i+1)+":    \t"+this.CellVol[i].ToString("F3")+"   \t"+this.CellTemp[i].ToString("F3");
                Return+="   \t--";
            }
            return Return;
        }

        /// <summary>
        /// Layout 5: like layout 4 but prints only voltage per cell, with dashes for both
        /// temperature and resistance.
        /// </summary>
        private string ToHistoryString3()
        {
            string Return = "\n------------------------------------------";
            Return+= "\n电压历史记录 ";
            Return+= "\n时间:" +RecordTime_Vol.ToString()  ;
            Return+= "\n总电压:"+TotalVol_Vol;
            Return+= "\n浮充电流:"+Flo_Current_Vol;
            Return+= "\n充放电电流:"+Current_Vol;
            Return+= "\n环境温度:"+His_Temp_Vol;
            Return+= "\n电池节数:"+CellNum;
            Return+= "\n电池序号\t电池电压\t电池温度\t电池内阻 ";

            for(int i=0;i<CellNum;i++)
            {
                Return+= "\n"+string.Format("{0:D3}",i+1)+":    \t"+this.CellVol[i].ToString("F3");
                Return+="   \t--";
                Return+="   \t--";
            }
            return Return;
        }
        /// <summary>
        /// Layout 6: a single line with no cell rows, so it does not depend on CellNum.
        /// </summary>
        private string ToHistory_GroVolCurString()
        {
            string Return = "\n时间:" +RecordTime.ToString()  ;
            Return+="   \t总电压:"+TotalVol;
            Return+="   \t总电流:"+Current_F;
            return Return;

        }
        /// <summary>
        /// Layout 2: the header fields filled by InitStateGeneral, then per-cell voltage and
        /// temperature.
        /// </summary>
        private string ToWarnVolString()
        {
            string Return =  "告警电压记录\n---------------------------------";
            Return+= "\n时间:" +RecordTime.ToString()  ;
            Return+= "\n                    总电压:"+TotalVol;
            Return+= "\n        总电流(放电为负数):"+Current_F;
            Return+= "\n                  浮充电流:"+Flo_Current;
            Return+= "\n                 环境温度1:"+Temp1;
            Return+= "\n                 环境温度2:"+Temp2;
            Return+= "\n            最高电压电池号:"+Max_Vol;
            Return+= "\n            最低电压电池号:"+Min_Vol;
            Return+= "\n            最高内阻电池号:"+Max_Res;
            Return+= "\n                    均差值:"+Juncha;
            Return+= "\n                    极差值:"+Jcha ;
            Return+= "\n按最低电池容量整组剩余容量:"+danti_Cap_min ;
            Return+= "\n按最低电池容量整组带载时间:"+danti_cap_time ;
            Return+= "\n        按组压整组剩余容量:"+Tol_Cap_min ;
            Return+= "\n        按组压整组带载时间:"+Tol_cap_time ;
            Return+= "\n      整组电池测量报警状态:"+Warning_sta ;
            Return+= "\n                    电池数:"+CellNum;
            Return+= "\n电池序号\t电池电压\t电池温度 ";
            for(int i=0;i<CellNum;i++)
                Return+= "\n"+string.Format("{0:D3}",i+1)+":   \t"+this.CellVol[i].ToString("F3")+"   \t"+this.CellTemp[i].ToString("F3");	

            return Return;
        }

        /// <summary>
        /// Layout 3: warning resistance view with per-cell resistance only.
        /// </summary>
        private string ToWarnResString()
        {
            string Return =  "告警内阻记录\n---------------------------------";
            Return+= "\n时间:" +RecordTime.ToString()  ;
            Return+= "\n记录序号:"+RecordNo;
            Return+= "\n电池组状态:"+StringStatus;
            Return+= "\n总电压:"+TotalVol;
            Return+= "\n总电流(放电为负数):"+Current_F;
            Return+= "\n纹波系数:"+Ripple;
            Return+= "\n电池数:"+CellNum;
            Return+= "\n电池序号\t电池内阻";
            for(int i=0;i<CellNum;i++)
                Return+= "\n"+string.Format("{0:D3}",i+1)+":    \t"+this.CellRes[i].ToString("F3");

            return Return;
        }

        /// <summary>
        /// Layout 0: the full current snapshot; cell voltage prints with four decimals, other cell
        /// values with three, and status as hex.
        /// </summary>
        private string ToNowString()
        {
            int[] Bit ={0x1,0x2,0x4,0x8,0x10,0x20,0x40,0x80,0x100,0x200,0x400,0x800,
                          0x1000,0x2000,0x4000,0x8000,0x10000};
            string Return = "                              当前数据";
            Return+= "\n--------------------------------------------------------------------------------------------------------";
            Return+= "\n                      时间:" +RecordTime.ToString()  ;
            Return+= "\n                    总电压:"+TotalVol;
            Return+= "\n        总电流(放电为负数):"+Current_F;
            Return+= "\n                  浮充电流:"+Flo_Current;
            Return+= "\n                 环境温度1:"+Temp1;
            Return+= "\n                 环境温度2:"+Temp2;
            Return+= "\n            最高电压电池号:"+Max_Vol;
            Return+= "\n            最低电压电池号:"+Min_Vol;
            Return+= "\n            最高内阻电池号:"+Max_Res;
            Return+= "\n                    均差值:"+Juncha;
            Return+= "\n                    极差值:"+Jcha ;
            Return+= "\n按最低电池容量整组剩余容量:"+danti_Cap_min ;
            Return+= "\n按最低电池容量整组带载时间:"+danti_cap_time ;
            Return+= "\n        按组压整组剩余容量:"+Tol_Cap_min ;
            Return+= "\n        按组压整组带载时间:"+Tol_cap_time ;
            Return+= "\n      整组电池测量报警状态:"+Warning_sta ;
            Return+= "\n                    电池数:"+CellNum;
            Return+= "\n--------------------------------------------------------------------------------------------------------";
            Return+= "\n电池序号\t电池电压\t电池内阻\t电池温度\t电池SOH\t\t电池剩余容量\t电池初始容量\t电池报警状态";
            for(int i=0;i<CellNum;i++)
                Return+= "\n"+string.Format("{0:D3}",i+1)+":    \t" +this.CellVol[i].ToString("F4")+"  \t"+this.CellRes[i].ToString("F3")+
                    "   \t"+this.CellTemp[i].ToString("F3")+"   \t"+this.CellSOH[i].ToString("F3")+"      \t"+this.CellCap[i].ToString("F3")+"      \t"+this.CellCap1[i].ToString("F3")+
                    "   \t"+this.BateCellStatus[i].ToString("X4");	

            return Return;

        }

        /// <summary>
        /// Dispatches on m_Type; an exception in a formatter is shown in a message box and the base
        /// TreeNode text is returned instead.
        /// </summary>
        public override string ToString()
        {
            try
            {
                switch(m_Type)
                {
                    case 0:
                        return ToNowString();
                    case 1:
                        return ToHistoryString();
                    case 2:
                        return ToWarnVolString();
                    case 3:
                        return ToWarnResString();
                    case 4:
                        return ToHistoryString2();
                    case 5:
                        return ToHistoryString3();
                    case 6:
                        return ToHistory_GroVolCurString();
                    default:
                        break;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return base.ToString();
        }

        /// <summary>
        /// Times pack two fields per register, high byte then low byte: val1/256 + 2000 is the year
        /// and val1 % 256 the month, val2 splits into day and hour, val3 into minute and second.
        /// </summary>
        public void InitGeneral_voltimeNow(CANS_ReadReg ans)
        {
            ushort val1=ans.GetRegVal(0);
            ushort val2=ans.GetRegVal(1);
            ushort val3=ans.GetRegVal(2);
            // Out-of-range bytes, such as a month of 0, make the DateTime constructor throw; here
            // the catch substitutes a fixed time, unlike the other Init methods.
            try
            {
                RecordTime  =new DateTime(val1/256+2000,val1%256,val2/256,val2%256,val3/256,val3%256);		
            }
            catch(Exception)
            {
                RecordTime = new DateTime(2000,1,1,0,0,0);
            }
        }

        public void InitGeneral(CANS_ReadReg ans)
        {
            // Register 0 holds the cell count; values above the array length are clamped, e.g. 350
            // becomes 300.
            CellNum=ans.GetRegVal(0);
            if(CellNum>CellVol.Length)
                CellNum=CellVol.Length;
        }

        /// <summary>
        /// Fills the voltage history snapshot: time from registers 0 to 2, then four values in
        /// tenths from registers 3 to 6, e.g. a register value of 532 gives 53.2.
        /// </summary>
        public void InitHistoryGeneral(CANS_ReadReg ans)
        {
            ushort val1=ans.GetRegVal(0);
            ushort val2=ans.GetRegVal(1);
            ushort val3=ans.GetRegVal(2);
            // No catch here: an invalid packed time throws to the caller and leaves the fields
            // below unchanged.
            RecordTime_Vol  =new DateTime(val1/256+2000,val1%256,val2/256,val2%256,val3/256,val3%256);			
            TotalVol_Vol=ans.GetRegVal(3)/10.0;
            Flo_Current_Vol=ans.GetRegVal(4)/10.0;
            Current_Vol=ans.GetRegVal(5)/10.0;
            His_Temp_Vol=ans.GetRegVal(6)/10.0;
        }

        /// <summary>
        /// Sets the time, total voltage and total current (Current_F), which layout 6 prints.
        /// </summary>
        public void InitHistoryGroVolCurGeneral(CANS_ReadReg ans)
        {
            ushort val1=ans.GetRegVal(0);
            ushort val2=ans.GetRegVal(1);
            ushort val3=ans.GetRegVal(2);
            RecordTime  =new DateTime(val1/256+2000,val1%256,val2/256,val2%256,val3/256,val3%256);
            TotalVol=ans.GetRegVal(3)/10.0;
            Current_F=ans.GetRegVal(4)/10.0;

        }

        /// <summary>
        /// Only the time is read for the temperature snapshot.
        /// </summary>
        public void InitHistoryGeneral_Tem(CANS_ReadReg ans)
        {
            ushort val1=ans.GetRegVal(0);
            ushort val2=ans.GetRegVal(1);
            ushort val3=ans.GetRegVal(2);
            RecordTime_Tem  =new DateTime(val1/256+2000,val1%256,val2/256,val2%256,val3/256,val3%256);
        }
        /// <summary>
        /// Same register layout as InitHistoryGeneral, written into the resistance snapshot fields.
        /// </summary>
        public void InitHistoryGeneral_Res(CANS_ReadReg ans)
        {
            ushort val1=ans.GetRegVal(0);
            ushort val2=ans.GetRegVal(1);
            ushort val3=ans.GetRegVal(2);
            RecordTime_Res  =new DateTime(val1/256+2000,val1%256,val2/256,val2%256,val3/256,val3%256);
            TotalVol_Res=ans.GetRegVal(3)/10.0;
            Flo_Current_Res=ans.GetRegVal(4)/10.0;
            Current_Res=ans.GetRegVal(5)/10.0;
            His_Temp_Res=ans.GetRegVal(6)/10.0;
        }

        /// <summary>
        /// Decodes the current-state block: register 0 in tenths, registers 1 to 5 through
        /// GetRegFloatVal in tenths, registers 6 to 14 and 16 as raw integers; register 15 is not
        /// read.
        /// </summary>
        public void InitStateGeneral(CANS_ReadReg ans)
        {
            TotalVol=ans.GetRegVal(0)/10.0;
            Current=ans.GetRegFloatVal(1,0)/10.0;
            Current_F=ans.GetRegFloatVal(2,0)/10.0;
            Flo_Current=ans.GetRegFloatVal(3,0)/10.0;
            Temp1=ans.GetRegFloatVal(4,0)/10.0;
            Temp2=ans.GetRegFloatVal(5,0)/10.0;
            Max_Vol=ans.GetRegVal(6);
            Min_Vol=ans.GetRegVal(7);
            Max_Res=ans.GetRegVal(8);
            Juncha=ans.GetRegVal(9);
            Jcha=ans.GetRegVal(10);
            danti_Cap_min=ans.GetRegVal(11);
            danti_cap_time=ans.GetRegVal(12);
            Tol_Cap_min=ans.GetRegVal(13);
            Tol_cap_time=ans.GetRegVal(14);
            Warning_sta=ans.GetRegVal(16);
            if(CellNum>300)
                CellNum=300;
        }
        
        /// <summary>
        /// index is the first cell slot; writes stop at the array end, so index 290 with num 20
        /// stores only 10 values. Voltages are divided by 1000.0.
        /// </summary>
        public void InitVoltage(int index,int num,CANS_ReadReg ans)
        {
            for(int i=0;i<num&&index+i<CellVol.Length;i++)
                CellVol[index+i]=ans.GetRegFloatVal(i,1)/1000.0;
        }

        public void InitTemperature(int index,int num,CANS_ReadReg ans)
        {
            for(int i=0;i<num&&index+i<CellTemp.Length;i++)
                CellTemp[index+i]=ans.GetRegFloatVal(i,0)/10.0;
        }

        /// <summary>
        /// Each register carries two cells: the value cast to short is split into a high byte
        /// (division by 256) and a low byte (remainder). Example: 2565 gives 10 at index and 5 at
        /// index+1. The loop runs only while both slots fit, so num registers fill up to 2*num
        /// cells.
        /// </summary>
        public void InitCapacity(int index,int num,CANS_ReadReg ans)
        {
            for(int i=0;i<num&&index+2*i+1<CellCap.Length;i++)
            {
                CellCap[index+2*i]=((short)ans.GetRegFloatVal(i,0))/256;
                CellCap[index+2*i+1]=((short)ans.GetRegFloatVal(i,0))%256;

            }
        }	
        /// <summary>
        /// Same two-cells-per-register split as InitCapacity, into the second capacity column
        /// printed by layout 0.
        /// </summary>
        public void InitCapacity1(int index,int num,CANS_ReadReg ans)
        {
            for(int i=0;i<num&&index+2*i+1<CellCap1.Length;i++)
            {
                CellCap1[index+2*i]=((short)ans.GetRegFloatVal(i,0))/256;
                CellCap1[index+2*i+1]=((short)ans.GetRegFloatVal(i,0))%256;

            }
        }	

        /// <summary>
        /// Resistance in thousandths, with the same start-index and end-of-array rule as
        /// InitVoltage.
        /// </summary>
        public void InitResistance(int index,int num,CANS_ReadReg ans)
        {
            for(int i=0;i<num&&index+i<CellRes.Length;i++)
            {
                CellRes[index+i]=ans.GetRegFloatVal(i,1)/1000.0;
            }
        }

        /// <summary>
        /// Link resistance in thousandths, stored with the same start-index and clamping rule.
        /// </summary>
        public void InitLinkResistance(int index, int num, CANS_ReadReg ans)
        {
            for (int i = 0; i < num && index + i < CellLinkRes.Length; i++)
            {
                CellLinkRes[index + i] = ans.GetRegFloatVal(i, 1) / 1000.0;
            }
        }

        public void InitResistanceRate(int index,int num,CANS_ReadReg ans)
        {
            for(int i=0;i<num&&index+i<CellResRate.Length;i++)
                CellResRate[index+i]=ans.GetRegFloatVal(i,1)/1000.0;
        }

        /// <summary>
        /// SOH in tenths, e.g. 985 becomes 98.5.
        /// </summary>
        public void InitSOH(int index,int num,CANS_ReadReg ans)
        {
            for(int i=0;i<num&&index+i<CellSOH.Length;i++)
                CellSOH[index+i]=ans.GetRegFloatVal(i,0)/10.0;
        }

        /// <summary>
        /// Raw register values with no scaling, written from index onward.
        /// </summary>
        public void InitStatus(int index,int num,CANS_ReadReg ans)
        {
            for(int i=0;i<num&&index+i<CellStatus.Length;i++)
                CellStatus[index+i]=ans.GetRegVal(i);
        }

        /// <summary>
        /// Fills BateCellStatus, the per-cell status that layout 0 prints in hex.
        /// </summary>
        public void InitCellStatus(int index,int num,CANS_ReadReg ans)
        {
            for(int i=0;i<num&&index+i<BateCellStatus.Length;i++)
                BateCellStatus[index+i]=ans.GetRegVal(i);
        }
    }
}
