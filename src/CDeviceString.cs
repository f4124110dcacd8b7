/*
 * Holds the 41 settings of one battery string on a tree node and converts them between Modbus
 * registers and engineering values. InitSetting reads registers 0 through 40, one field each,
 * dividing many by a fixed scale of 10, 100, 1000 or 10000. FormatSetting writes the same
 * registers in the same order, multiplying by the same scales, and ToString lists the values. The
 * field order in these three methods is the register map, so inserting or moving a setting means
 * editing each of them at the same position.
 */
using System;

using System.Windows.Forms;
using static ModbusLinker.ModbusClass;

namespace ModbusLinker
{
    public class CDeviceString : TreeNode
    {
        /// <summary>
        /// Zero-based index; the constructor labels the node with it plus one.
        /// </summary>
        public ushort m_StringNo;
        public int bat_num;
        public int bat_cencorcom1;
        public int bat_cencoraddr1;
        public int bat_cencornum1;
        public int bat_cencorcom2;
        public int bat_cencoraddr2;
        public int bat_cencornum2;
        public int str_currcom;
        public int str_curraddr;
        public int str_currnum;
        public int str_volcom;
        public int str_voladdr;
        public int str_volnum;
       public int CellType;
        public int ModuleType;
        /// <summary>
        /// Held in tenths in its register: FormatSetting writes 100.0 as 1000.
        /// </summary>
        public double CellCapacity;
         /// <summary>
         /// Read and written without scaling, so any fraction entered here is dropped on write:
         /// 25.8 goes out as 25.
         /// </summary>
         public double RatedImpedance;
        public int into_ym;
        public int into_dh;
        public int into_ms;
        public double MaxCellVol1;
        public double MinCellVol1;
        public double MaxCellTemp;
        public double MinCellTemp;
        public double MaxCellRes;
        public double MinCellRes;
        public double MinCellCap;
        public double MaxDeltaVol;
        public double MaxDischargeCur;
        public double MinDischargeCur;
        public double MaxChargeCur;
        public double MinChargeCur;
        public double MaxFloatCur;
        public double MaxTotalVol;
        public double MinTotalVol;
        public double MaxRipple;
        /// <summary>
        /// Held in ten-thousandths in its register, like tr_offres; loati_ratio uses hundredths.
        /// </summary>
        public double tr_ratiores;
        /// <summary>
        /// Res_SloCha_Control and Res_SloCha_Coefficient are declared double but carry raw register
        /// integers with no scale.
        /// </summary>
        public double Res_SloCha_Control;
        public double Res_SloCha_Coefficient;
        public double tr_offres;
        public double loati_ratio;



        /// <summary>
        /// Every setting keeps its default of zero until InitSetting fills it.
        /// </summary>
        public CDeviceString(UInt16 no)
        {
            this.Text = "电池组" + (no + 1);
            this.m_StringNo = no;
        }

        ~CDeviceString()
        {
        }

        
        /// <summary>
        /// The running index i starts at 0 and advances once per field, so each field's position in
        /// this method is its register number. For example, CellCapacity is the 16th read and so
        /// sits at register 15.
        /// </summary>
        public void InitSetting(CANS_ReadReg ans)
        {
            int i = 0;
            bat_num = ans.GetRegVal(i++);
            bat_cencorcom1 = ans.GetRegVal(i++);
            bat_cencoraddr1 = ans.GetRegVal(i++);
            bat_cencornum1 = ans.GetRegVal(i++);
            bat_cencorcom2 = ans.GetRegVal(i++);
            bat_cencoraddr2 = ans.GetRegVal(i++);
            bat_cencornum2 = ans.GetRegVal(i++);
            str_currcom = ans.GetRegVal(i++);
            str_curraddr = ans.GetRegVal(i++);
            str_currnum = ans.GetRegVal(i++);
            str_volcom = ans.GetRegVal(i++);
            str_voladdr = ans.GetRegVal(i++);
            str_volnum = ans.GetRegVal(i++);
           CellType = ans.GetRegVal(i++);
            ModuleType = ans.GetRegVal(i++);
            // Dividing by 10.0 rather than 10 keeps the tenths: raw 1234 becomes 123.4, where
            // integer division would give 123.
            CellCapacity =ans.GetRegVal(i++)/10.0;
            RatedImpedance=ans.GetRegFloatVal(i++,1);
            into_ym = ans.GetRegVal(i++);
            into_dh = ans.GetRegVal(i++);
            into_ms = ans.GetRegVal(i++);
            // Cell voltage and resistance limits, and MaxDeltaVol, are held in thousandths, so
            // FormatSetting multiplies them by 1000.
            MaxCellVol1 = ans.GetRegFloatVal(i++, 1) / 1000;
            MinCellVol1 = ans.GetRegFloatVal(i++, 1)  / 1000;
            // Temperature limits are held in tenths and are fetched with a second argument of 0,
            // where the voltage limits pass 1.
            MaxCellTemp = ans.GetRegFloatVal(i++, 0) / 10;
            MinCellTemp = ans.GetRegFloatVal(i++, 0)  / 10;
            MaxCellRes = ans.GetRegFloatVal(i++, 1) / 1000;
            MinCellRes = ans.GetRegFloatVal(i++, 1) / 1000;
            MinCellCap = ans.GetRegFloatVal(i++, 1);
            MaxDeltaVol = ans.GetRegFloatVal(i++, 1) / 1000;
            MaxDischargeCur = ans.GetRegFloatVal(i++, 1)/10;
            MinDischargeCur = ans.GetRegFloatVal(i++, 1) / 10;
            MaxChargeCur = ans.GetRegFloatVal(i++, 1) / 10;
            MinChargeCur = ans.GetRegFloatVal(i++, 1) / 10;
            MaxFloatCur = ans.GetRegFloatVal(i++, 1) / 10;
            MaxTotalVol = ans.GetRegFloatVal(i++, 1) / 10;
            MinTotalVol =ans.GetRegFloatVal(i++, 1) / 10;
            // MaxRipple and MinCellCap take no scale in either direction.
            MaxRipple = ans.GetRegFloatVal(i++, 0);
            tr_ratiores = ans.GetRegFloatVal(i++, 0) / 10000;
            // Read with GetRegVal, so these two come back as whole numbers in a double field.
            Res_SloCha_Control = ans.GetRegVal(i++);
            Res_SloCha_Coefficient = ans.GetRegVal(i++);
            tr_offres = ans.GetRegFloatVal(i++, 0) / 10000;
            loati_ratio = ans.GetRegFloatVal(i++, 0) / 100;
        }
        /// <summary>
        /// Writes the fields into registers in the same order InitSetting reads them, multiplying
        /// by the same factors. Products by 100 and more are rounded, as a value read back times its
        /// factor can land just below the integer (4.35 times 100 is 434.99...). Casts to ushort
        /// wrap negative or oversized values, e.g. MaxCellTemp -5.0 times 10 is -50, which wraps.
        /// </summary>
        public void FormatSetting(CREQ_WriteReg req)
        {

            int i = 0;
            // Integer fields are cast to ushort unchecked, so only the low 16 bits are sent: 70000
            // goes out as 4464.
            req.SetReg(i++, (ushort)bat_num);
            req.SetReg(i++, (ushort)bat_cencorcom1);
            req.SetReg(i++, (ushort)bat_cencoraddr1);
            req.SetReg(i++, (ushort)bat_cencornum1);
            req.SetReg(i++, (ushort)bat_cencorcom2);
            req.SetReg(i++, (ushort)bat_cencoraddr2);
            req.SetReg(i++, (ushort)bat_cencornum2);
            req.SetReg(i++, (ushort)str_currcom);
            req.SetReg(i++, (ushort)str_curraddr);
            req.SetReg(i++, (ushort)str_currnum);
            req.SetReg(i++, (ushort)str_volcom);
            req.SetReg(i++, (ushort)str_voladdr);
            req.SetReg(i++, (ushort)str_volnum);
            req.SetReg(i++, (ushort)CellType);
            req.SetReg(i++,(ushort)ModuleType);
            // Products by 10 are cast without rounding, so digits past one decimal are cut: 12.37
            // gives 123.7, which is written as 123.
            req.SetReg(i++, (ushort)(CellCapacity * 10));
            req.SetReg(i++, (ushort)RatedImpedance);
            req.SetReg(i++, (ushort)into_ym);
            req.SetReg(i++, (ushort)into_dh);
            req.SetReg(i++, (ushort)into_ms);
            // A voltage limit of 2.35 is written as 2350.
            req.SetReg(i++, (ushort)Math.Round(MaxCellVol1 * 1000));
            req.SetReg(i++, (ushort)Math.Round(MinCellVol1 * 1000));
            req.SetReg(i++, (ushort)(MaxCellTemp * 10));
            req.SetReg(i++, (ushort)(MinCellTemp *10));
            req.SetReg(i++, (ushort)Math.Round(MaxCellRes * 1000));
            req.SetReg(i++, (ushort)Math.Round(MinCellRes * 1000));
            req.SetReg(i++, (ushort)MinCellCap );
            req.SetReg(i++, (ushort)Math.Round(MaxDeltaVol * 1000));
            // The current and total-voltage limits share the tenths scale: a limit of 15.5 is
            // written as 155.
            req.SetReg(i++, (ushort)(MaxDischargeCur* 10));
            req.SetReg(i++, (ushort)(MinDischargeCur * 10));
            req.SetReg(i++, (ushort)(MaxChargeCur * 10));
            req.SetReg(i++, (ushort)(MinChargeCur * 10));
            req.SetReg(i++, (ushort)(MaxFloatCur * 10));
            req.SetReg(i++, (ushort)(MaxTotalVol * 10));
            req.SetReg(i++, (ushort)(MinTotalVol * 10));
            req.SetReg(i++, (ushort)MaxRipple);
            // Multiplied by 10000 to match the divisor in InitSetting; 1.2345 gives 12345, and any
            // further decimals are rounded.
            req.SetReg(i++, (ushort)Math.Round(tr_ratiores * 10000));
            req.SetReg(i++,(ushort)Res_SloCha_Control);
            req.SetReg(i++, (ushort)Res_SloCha_Coefficient);
            req.SetReg(i++, (ushort)Math.Round(tr_offres * 10000));
            // Hundredths: a ratio of 0.75 is written as 75.
            req.SetReg(i++, (ushort)Math.Round(loati_ratio * 100));
        }

        /// <summary>
        /// Returns the heading followed by one "名称:值" line for each of the 41 settings, in
        /// register order.
        /// </summary>
        public override string ToString()
        {
            string buf = "电池组定值\n---------------------------------";
            buf += "\n电池节数:" + bat_num;
            buf += "\n采集模块1串口号:" + bat_cencorcom1;
            buf += "\n采集模块1通讯地址:" + bat_cencoraddr1;
            buf += "\n采集模块1数量:" + bat_cencornum1;
            buf += "\n采集模块2串口号:" + bat_cencorcom2;
            buf += "\n采集模块2通讯地址:" + bat_cencoraddr2;
            buf += "\n采集模块2数量:" + bat_cencornum2;
            buf += "\n组电流采集串口号:" + str_currcom;
            buf += "\n组电流采集通讯地址:" + str_curraddr;
            buf += "\n组电流采集数量:" + str_currnum;
            buf += "\n组电压采集串口号:" + str_volcom;
            buf += "\n组电压采集通讯地址:" + str_voladdr;
            buf += "\n组电压采集数量:" + str_volnum;
            buf += "\n电池类型:" + CellType;
            buf += "\n采集模块类型:" + ModuleType;
            // Doubles concatenated into the text use the current culture, so the decimal separator
            // can be a comma.
            buf += "\n电池容量:" + CellCapacity;
            buf += "\n额定内阻:" + RatedImpedance;
            buf += "\n投运时间(年月):" + into_ym;
            buf += "\n投运时间(日时):" + into_dh;
            buf += "\n投运时间(分秒):" + into_ms;
            // Scaled values are shown as stored in the fields, e.g. 2.35 rather than the
            // register's 2350.
            buf += "\n单体电压上限:" + MaxCellVol1;
            buf += "\n单体电压下限:" + MinCellVol1;
            buf += "\n单体温度上限:" + MaxCellTemp;
            buf += "\n单体温度下限:" + MinCellTemp;
            buf += "\n单体内阻上限:" + MaxCellRes;
            buf += "\n单体内阻下限:" + MinCellRes;
            buf += "\n单体容量下限:" + MinCellCap;
            buf += "\n单体压差上限:" + MaxDeltaVol;
            buf += "\n放电电流上限:" + MaxDischargeCur;
            buf += "\n放电电流下限:" + MinDischargeCur;
            buf += "\n充电电流上限:" + MaxChargeCur;
            buf += "\n充电电流下限:" + MinChargeCur;
            buf += "\n浮充电流上限:" + MaxFloatCur;
            buf += "\n总电压上限:" + MaxTotalVol;
            buf += "\n总电压下限:" + MinTotalVol;
            buf += "\n纹波系数上限:" + MaxRipple;
            buf += "\n内阻修正系数:" + tr_ratiores;
            buf += "\n内阻慢充控制:" + Res_SloCha_Control;
            buf += "\n内阻慢充系数:" + Res_SloCha_Coefficient;
            buf += "\n内阻修正偏移:" + tr_offres;
            buf += "\n带载时间系数:" + loati_ratio;
            return buf;
        }
    }
}
