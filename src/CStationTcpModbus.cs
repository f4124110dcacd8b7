/*
 * Talks Modbus to a monitoring station and its attached modules, and turns what it reads into tree
 * nodes. The class is itself a TreeNode, and the devices, records and warnings it reads are added
 * as child nodes, either under this node or under a node the caller passes in. InitTcpModbus or
 * InitSerialModbus must run first to create the transport in m_Modbus. Most public operations open
 * the link, run a fixed sequence of register reads or writes, and close the link again. A failed
 * step throws an Exception carrying a message; the catch block traces that message, closes the
 * link and returns false. Modules of one kind share register addresses, so a selector register (6
 * to 11, depending on the kind) is written first to choose which module the following requests
 * reach.
 */
using System;
using System.Windows.Forms;

namespace ModbusLinker
{
	/// <summary>
	/// Because this is a TreeNode, ReadAllSettings can add the discovered devices directly as its
	/// own child nodes. Text is set by the Init methods.
	/// </summary>
	public class CStationTcpModbus : TreeNode{
		/// <summary>
		/// Transport used for every request in this class: a TcpModbus or a SerialModbus, assigned
		/// by the Init methods. Every public method calls its TRACE before entering the try block,
		/// so all of them depend on an Init method having run.
		/// </summary>
		private ModbusClass m_Modbus = null;
		//监测装置的设置
		public class Setting
		{
			/// <summary>
			/// Fields down to jhcontro mirror the register block that ReadStationSetting reads at
			/// 2048 and ModifyStationSetting writes back at 2054. The com_* fields and the jhv
			/// fields mirror the 24-register block at 2103.
			/// </summary>
			public ushort sta_id;
			/// <summary>
			/// One byte per octet, in the order ToString prints them. ReadStationSetting replaces
			/// this array with the one returned by GetIpAddress.
			/// </summary>
			public byte[] IPAddress =new byte[4]; 
			public byte[] IPMask=new byte[4]; 
			public byte[] Gateway=new byte[4]; 
			/// <summary>
			/// Six bytes. ToString indexes positions 0 to 5, and ModifyStationSetting passes the
			/// array to SetRegMacAddress at offset 7.
			/// </summary>
			public byte[] MacAddress=new byte[6]; 
			public ushort Port; //端口
			public ushort ModbusAddress; //从机地址
			public byte[]  clientIPAddress=new byte[4]; 
			public ushort clientport;
			public ushort rtu_jyw; //从机校验位
			public string clientdnName;
			public string Station_ID_Str;
			public ushort intyp_ctrl;
			public ushort warning_stop_start;
			public ushort sta_type;
			public ushort StringNum;
			/// <summary>
			/// Stored already scaled. ReadStationSetting multiplies or divides the raw register by
			/// 10, depending on version1, and ModifyStationSetting reverses that before writing.
			/// </summary>
			public double cy_time1;
			public double cy_time2;
			public ushort cy_time3;
			public ushort jhcontro;
			/// <summary>
			/// Read from index 54 of the 2048 block, which is register 2102. It chooses how
			/// cy_time1 is scaled in both directions, and ModifyStationSetting does not write it
			/// back.
			/// </summary>
			public ushort version1;
			public ushort com_vnem1;
			public ushort com_inem1;
			public ushort com_sensernem1;
			public ushort com_sensertyp1;
			/// <summary>
			/// Holds the register divided by 1000. ModifyStationSetting writes it back as rounded
			/// thousandths.
			/// </summary>
			public double jhv1;
			public ushort com_vnem2;
			public ushort com_inem2;
			public ushort com_sensernem2;
			public ushort com_sensertyp2;
			public double jhv2;
			public ushort com_vnem3;
			public ushort com_inem3;
			public ushort com_sensernem3;
			public ushort com_sensertyp3;
			public double jhv3;
			public ushort com_vnem4;
			public ushort com_inem4;
			public ushort com_sensernem4;
			public ushort com_sensertyp4;
			public double jhv4;
			public ushort com_senserstart1;
			public ushort com_senserstart2;
			public ushort com_senserstart3;
			public ushort com_senserstart4;
		
			/// <summary>
			/// Prints only the identity and network fields. The three IP arrays need at least four
			/// elements and MacAddress needs six; a shorter array makes the indexing throw
			/// IndexOutOfRangeException.
			/// </summary>
			public override string ToString()
			{
				string ret = "监测装置定值\n---------------------------------";
				ret += "\n装置名称:"+sta_id;
				ret += "\nIP地址:"+string.Format("{0:d}.{1:d}.{2:d}.{3:d}",IPAddress[0],IPAddress[1],IPAddress[2],IPAddress[3]);
				ret += "\n子网掩码:"+string.Format("{0:d}.{1:d}.{2:d}.{3:d}",IPMask[0],IPMask[1],IPMask[2],IPMask[3]);
				ret += "\n网关:"+string.Format("{0:d}.{1:d}.{2:d}.{3:d}",Gateway[0],Gateway[1],Gateway[2],Gateway[3]);
				// X2 prints each byte as two uppercase hex digits, so a byte of 10 becomes 0A; the
				// six pairs are joined with dashes.
				ret += "\nMAC地址:"+string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}",MacAddress[0],MacAddress[1],MacAddress[2],MacAddress[3],MacAddress[4],MacAddress[5]);
				ret += "\n通讯端口:"+Port;
				return ret;
			}
		}
		/// <summary>
		/// The single settings object for the station. ReadStationSetting and ReadStationSetting1
		/// fill it, it is handed to ModifyStationSettingForm, ModifyStationSetting writes its
		/// fields back, and this node's ToString prints it.
		/// </summary>
		private Setting m_Setting = new Setting();
	public ushort HisRes_NoShow;

		public CStationTcpModbus()
		{
		}

		~CStationTcpModbus()
		{
		}
		/// <summary>
		/// A second ModbusClass created alongside the transport. The string and station paths call
		/// SetAddress on it before their requests, while the requests themselves always go through
		/// m_Modbus.
		/// </summary>
		private ModbusClass sta=null;
		/// <summary>
		/// Call this method or InitSerialModbus before anything else. Calling it again replaces
		/// both sta and the transport. The node text marks the station as reached over TCP.
		/// </summary>
		public void InitTcpModbus(MainForm frm,string ip,int port,int TCP_Addr)
		{
			sta=new ModbusClass(frm);

			Text ="Tcp - 主监测装置";
			m_Modbus = new TcpModbus(frm,ip,port,TCP_Addr);
		}

		/// <summary>
		/// Serial counterpart of InitTcpModbus. It creates a SerialModbus from the port name, slave
		/// address and baud rate, and gives the node a serial label.
		/// </summary>
		public void InitSerialModbus(MainForm frm,string portname,byte address,int baudrate)
		{
			sta=new ModbusClass(frm);

			Text ="串口 - 子监测装置";
			m_Modbus = new SerialModbus(frm,portname,address,baudrate);
		}


		/// <summary>
		/// Reads 55 registers starting at 2048, so index n is register 2048+n. The writable part
		/// begins at index 6 (register 2054). That is why ModifyStationSetting writes at 2054 with
		/// every offset 6 lower: for example, Port is read at index 16 and written at offset 10.
		/// </summary>
		private bool ReadStationSetting()
		{
			m_Modbus.TRACE("读取监测装置定值");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(2048);
			requ.SetRegNum(55);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				return false;
			}

			m_Setting.sta_id			=ansu.GetRegVal(6);
			m_Setting.IPAddress			=ansu.GetIpAddress(7);	
			m_Setting.IPMask			=ansu.GetIpAddress(9);
			m_Setting.Gateway			=ansu.GetIpAddress(11);
			m_Setting.MacAddress		=ansu.GetMacAddress(13);
			m_Setting.Port				=ansu.GetRegVal(16);
			// The byte cast keeps only the low 8 bits, so a register of 0x0105 is stored as 5.
			m_Setting.ModbusAddress		=(byte)ansu.GetRegVal(17);
			m_Setting.clientIPAddress	=ansu.GetIpAddress(18);
			m_Setting.clientport		=ansu.GetRegVal(20);
			m_Setting.rtu_jyw			=ansu.GetRegVal(21);
			m_Setting.clientdnName		=ansu.GetRegStringVal(22,13);
			m_Setting.intyp_ctrl		=ansu.GetRegVal(35);
			m_Setting.Station_ID_Str	=ansu.GetRegStringVal(36,7);
			m_Setting.warning_stop_start=ansu.GetRegVal(43);
			m_Setting.sta_type			=ansu.GetRegVal(44);
			m_Setting.StringNum			=ansu.GetRegVal(45);
			// version1 has to be read before cy_time1, because the scaling just below tests it.
			m_Setting.version1			=ansu.GetRegVal(54);


			// Above 512 the raw register is multiplied by 10; otherwise it is divided by 10. A raw
			// value of 36 therefore becomes 360 or 3.6. ModifyStationSetting applies the inverse
			// under the same test.
			if(m_Setting.version1> 512)
				m_Setting.cy_time1			=ansu.GetRegVal(46)*10.0;
			else
				m_Setting.cy_time1			=ansu.GetRegVal(46)/10.0;
			// cy_time2 is always in tenths: a raw 125 becomes 12.5. cy_time3 and jhcontro are
			// stored unscaled.
			m_Setting.cy_time2			=ansu.GetRegVal(47)/10.0;
			m_Setting.cy_time3			=ansu.GetRegVal(48);
			m_Setting.jhcontro			=ansu.GetRegVal(49);
		


			return true;
		}

		/// <summary>
		/// Reads 24 registers at 2103. They form four groups of five (indexes 0-4, 5-9, 10-14 and
		/// 15-19), each group ending in a jhv value, followed by the four com_senserstart values at
		/// 20-23. The second write in ModifyStationSetting uses the same layout.
		/// </summary>
		private bool ReadStationSetting1()
		{
			m_Modbus.TRACE("读取SBUS1定值");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(2103);
			requ.SetRegNum(24);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				return false;
			}

			m_Setting.com_vnem1				=ansu.GetRegVal(0);	
			m_Setting.com_inem1				=ansu.GetRegVal(1);
			m_Setting.com_sensernem1		=ansu.GetRegVal(2);
			m_Setting.com_sensertyp1		=ansu.GetRegVal(3);
			// Thousandths: a raw 2250 becomes 2.25.
			m_Setting.jhv1					=ansu.GetRegVal(4)/1000.0;

			m_Setting.com_vnem2				=ansu.GetRegVal(5);
			m_Setting.com_inem2				=ansu.GetRegVal(6);
			m_Setting.com_sensernem2		=ansu.GetRegVal(7);
			m_Setting.com_sensertyp2		=ansu.GetRegVal(8);
			m_Setting.jhv2					=ansu.GetRegVal(9)/1000.0;
			m_Setting.com_vnem3				=ansu.GetRegVal(10);
			m_Setting.com_inem3				=ansu.GetRegVal(11);
			m_Setting.com_sensernem3		=ansu.GetRegVal(12);
			m_Setting.com_sensertyp3		=ansu.GetRegVal(13);
			m_Setting.jhv3					=ansu.GetRegVal(14)/1000.0; 
			m_Setting.com_vnem4				=ansu.GetRegVal(15);
			m_Setting.com_inem4				=ansu.GetRegVal(16);
			m_Setting.com_sensernem4		=ansu.GetRegVal(17);
			m_Setting.com_sensertyp4		=ansu.GetRegVal(18);
			m_Setting.jhv4					=ansu.GetRegVal(19)/1000.0;
			m_Setting.com_senserstart1		=ansu.GetRegVal(20);
			m_Setting.com_senserstart2		=ansu.GetRegVal(21);
			m_Setting.com_senserstart3		=ansu.GetRegVal(22);
			m_Setting.com_senserstart4		=ansu.GetRegVal(23);
			return true;
		}

		/// <summary>
		/// Register 2108 equals 2103+5, so these five registers are group 2 of the block read by
		/// ReadStationSetting1. This method stores jhv2 as the raw register value, without the
		/// division by 1000.
		/// </summary>
		private bool ReadStationSetting2()
		{
			m_Modbus.TRACE("读取SBUS2定值");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			 
			requ.SetAddr(2108);
			requ.SetRegNum(5);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				return false;
			}		

			m_Setting.com_vnem2				=ansu.GetRegVal(0);
			m_Setting.com_inem2				=ansu.GetRegVal(1);
			m_Setting.com_sensernem2		=ansu.GetRegVal(2);
			m_Setting.com_sensertyp2		=ansu.GetRegVal(3);
			m_Setting.jhv2					=ansu.GetRegVal(4);
			return true;
		}

		/// <summary>
		/// Reads group 3 at 2113 (2103+10) into the com_*3 fields. jhv3 is stored raw here.
		/// </summary>
		private bool ReadStationSetting3()
		{
			m_Modbus.TRACE("读取SBUS3定值");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			 
			requ.SetAddr(2113);
			requ.SetRegNum(5);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				return false;
			}		

			m_Setting.com_vnem3				=ansu.GetRegVal(0);
			m_Setting.com_inem3				=ansu.GetRegVal(1);
			m_Setting.com_sensernem3		=ansu.GetRegVal(2);
			m_Setting.com_sensertyp3		=ansu.GetRegVal(3);
			m_Setting.jhv3					=ansu.GetRegVal(4);
			return true;
		}
		/// <summary>
		/// Reads group 4 at 2118 (2103+15) into the com_*4 fields. jhv4 is stored raw here.
		/// </summary>
		private bool ReadStationSetting4()
		{
			m_Modbus.TRACE("读取SBUS4定值");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			 
			requ.SetAddr(2118);
			requ.SetRegNum(5);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				return false;
			}		

			m_Setting.com_vnem4				=ansu.GetRegVal(0);
			m_Setting.com_inem4				=ansu.GetRegVal(1);
			m_Setting.com_sensernem4		=ansu.GetRegVal(2);
			m_Setting.com_sensertyp4		=ansu.GetRegVal(3);
			m_Setting.jhv4					=ansu.GetRegVal(4);
			return true;
		}
		/// <summary>
		/// Battery strings are not chosen through a selector register. Instead, sta.SetAddress is
		/// given m_StringNo+1, so string 0 uses address 1. The method then reads 41 registers at
		/// 1900, the same block that ModifyStringSetting writes.
		/// </summary>
		private bool ReadStringSetting(CDeviceString dev)
		{
			m_Modbus.TRACE("读取电池组定值");
			sta.SetAddress((byte)(dev.m_StringNo+1));
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();

			requ.SetAddr(1900);
			requ.SetRegNum(41);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				return false;
			}		

			dev.InitSetting(ansu);			
			return true;
		}

		/// <summary>
		/// Writes the UPS number to selector register 7, then reads 20 registers at 8193 (0x2001).
		/// A false return, from either the selection or the read, is what ends the UPS scan in
		/// ReadAllSettings.
		/// </summary>
		private bool ReadUpsSetting(CDeviceUps dev)
		{
			m_Modbus.TRACE("读取充电机监测装置定值");
			if(!WriteReg(7,dev.m_UpsNo))
				return false;
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();

			requ.SetAddr(8193);
			requ.SetRegNum(20);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				return false;
			}		

			dev.InitSetting(ansu);			
			return true;
		}

		/// <summary>
		/// Selector register 8 picks the DI module. Its setting block is 81 registers at 10241
		/// (0x2801), and ModifyDISetting writes back the same range.
		/// </summary>
		private bool ReadDISetting(CDeviceDI dev)
		{
			m_Modbus.TRACE("读取开入装置定值");
			if(!WriteReg(8,dev.m_DINo))
				return false;
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();

			requ.SetAddr(10241);
			requ.SetRegNum(81);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				return false;
			}		

			dev.InitSetting(ansu);			
			return true;
		}
		/// <summary>
		/// Register 9 selects the DO module. After the 97-register setting block, a second request
		/// reads the DO1..DO16 states in order from 12548 (0x3104), where ModifyDOCurrentData
		/// writes them.
		/// </summary>
		private bool ReadDOSetting(CDeviceDO dev)
		{
			m_Modbus.TRACE("读取开出装置定值");
			if(!WriteReg(9,dev.m_DONo))
				return false;
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();

			requ.SetAddr(12289);
			requ.SetRegNum(97);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				return false;
			}		

			// ansu is reused for the state read below, after InitSetting has been given the
			// setting block.
			dev.InitSetting(ansu);			

			requ.SetAddr(12548);
			requ.SetRegNum(16);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				return false;
			}	
			// seq runs from 0 to 15, so DO1State comes from register 12548 and DO16State from
			// 12563.
			int seq = 0;
			dev.DO1State	=ansu.GetRegVal(seq++);	
			dev.DO2State	=ansu.GetRegVal(seq++);
			dev.DO3State	=ansu.GetRegVal(seq++);
			dev.DO4State	=ansu.GetRegVal(seq++);
			dev.DO5State	=ansu.GetRegVal(seq++);
			dev.DO6State	=ansu.GetRegVal(seq++);
			dev.DO7State	=ansu.GetRegVal(seq++);
			dev.DO8State	=ansu.GetRegVal(seq++);
			dev.DO9State	=ansu.GetRegVal(seq++);
			dev.DO10State	=ansu.GetRegVal(seq++);
			dev.DO11State	=ansu.GetRegVal(seq++);
			dev.DO12State	=ansu.GetRegVal(seq++);
			dev.DO13State	=ansu.GetRegVal(seq++);
			dev.DO14State	=ansu.GetRegVal(seq++);
			dev.DO15State	=ansu.GetRegVal(seq++);
			dev.DO16State	=ansu.GetRegVal(seq++);

			return true;
		}

		/// <summary>
		/// Selector register 10 picks the insulation module. Its settings are 17 registers at 14337
		/// (0x3801).
		/// </summary>
		private bool ReadInsulationSetting(CDeviceInsulation dev)
		{
			m_Modbus.TRACE("读取绝缘监察装置定值");
			if(!WriteReg(10,dev.m_InsulationNo))
				return false;
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();

			requ.SetAddr(14337);
			requ.SetRegNum(17);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				return false;
			}		

			dev.InitSetting(ansu);			
			return true;
		}
		/// <summary>
		/// Selector register 11 picks the discharge module. Its settings are 20 registers at 16385
		/// (0x4001).
		/// </summary>
		private bool ReadDischargeSetting(CDeviceDischarge dev)
		{
			m_Modbus.TRACE("读取放电装置定值");
			if(!WriteReg(11,dev.m_DisNo))
				return false;
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();

			requ.SetAddr(16385);
			requ.SetRegNum(20);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				return false;
			}		

			dev.InitSetting(ansu);			
			return true;
		}
		/// <summary>
		/// 初始化所有设备
		/// </summary>
		/// <returns></returns>
		public bool ReadAllSettings()
		{
			// Builds the device tree in a fixed order. The station block and SBUS1 come first,
			// because StringNum from the station block sets how many battery-string nodes to
			// create; the five module kinds follow. Nodes are added as soon as they are read, so a
			// failure part way through leaves the earlier nodes in place while the method returns
			// false.
			m_Modbus.TRACE("初始化所有设备");
			
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}

				if(!ReadStationSetting())
				{
					throw new Exception("读取监测装置定值失败");
				}
				if(!ReadStationSetting1())
				{
					throw new Exception("读取SBUS1装置定值失败");
				}
				// A StringNum of 0 creates no string nodes. A failed string read aborts the whole
				// method, whereas the module loops below simply stop.
				for(int i = 0;i<m_Setting.StringNum;i++)
				{
					CDeviceString device = new CDeviceString((ushort)i);
					if(!ReadStringSetting(device))
					{
						throw new Exception("读取电池组定值失败");
					}
					Nodes.Add(device);
				}
				// Modules of each kind are read from 0 up; a kind ends at the first module whose
				// read fails or whose serial port is 0 (not configured).
				for(ushort i = 0;;i++)
				{
					CDeviceUps device = new CDeviceUps(i);
					// Because || short-circuits, SerialPort is tested only after a successful read
					// has filled the device. The device that stops the loop is not added, and the
					// method still returns true.
					if(!ReadUpsSetting(device) || device.SerialPort==0)
						break;
					Nodes.Add(device);
				}
				for(ushort i = 0;;i++)
				{
					CDeviceDI device = new CDeviceDI(i);
					if(!ReadDISetting(device) || device.SerialPort==0)
						break;
					Nodes.Add(device);
				}
				for(ushort i = 0;;i++)
				{
					CDeviceDO device = new CDeviceDO(i);
					if(!ReadDOSetting(device) || device.SerialPort==0)
						break;
					Nodes.Add(device);
				}
				for(ushort i = 0;;i++)
				{
					CDeviceInsulation device = new CDeviceInsulation(i);
					if(!ReadInsulationSetting(device) || device.SerialPort==0)
						break;
					Nodes.Add(device);
				}
				// The same stop rule applies to discharge modules. This is the last kind scanned,
				// so reaching the end of this loop means the whole tree has been built.
				for(ushort i = 0;;i++)
				{
					CDeviceDischarge device = new CDeviceDischarge(i);
					if(!ReadDischargeSetting(device) || device.SerialPort==0)
						break;
					Nodes.Add(device);
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		/// <summary>
		/// The command is wrapped in the station's write sequence: 0xAA55 to 0x800 first (the step
		/// the code reports as opening write protection), 0x55AA to command register 0x832, 0xAA55
		/// to 0x802 to apply, then 0 back to 0x800.
		/// </summary>
		public bool StartResTest(ushort no)
		{
			m_Modbus.TRACE("手工启动内阻测量");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x800,0xAA55))
				{
					throw new Exception("打开写保护失败");
				}
				// The address is set through the type rather than an instance. It is 0x10 OR'd
				// with no+1, so no 0 gives 0x11 and no 2 gives 0x13. Nothing in this method
				// restores the previous value.
				ModbusClass.Address = (byte)(0x10|(no+1));
				if(!WriteReg(0x832,0x55AA))
				{
					throw new Exception("手工启动内阻测量失败");
				}
				if(!WriteReg(0x802,0xAA55))
				{
					throw new Exception("应用写定值失败");
				}
				if(!WriteReg(0x800,0x0000))
				{
					throw new Exception("关闭写保护失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		/// <summary>
		/// Selects the UPS through register 7, then writes the requested state to 0x20FD. Unlike
		/// the setting writes, it uses no open/apply/close register sequence.
		/// </summary>
		public bool SetUpsState(ushort no,ushort state)
		{
			m_Modbus.TRACE("改变充电机充电状态");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x7,no))
				{
					throw new Exception("选择UPS失败");
				}
				if(!WriteReg(0x20FD,state))
				{
					throw new Exception("改变充电机充电状态失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();

				return false;
			}
			m_Modbus.Close();
			return true;
		}

		/// <summary>
		/// Selects the battery string through register 6, then reads one register at 0x2FD. state
		/// changes only when that read succeeds.
		/// </summary>
		public bool ReadResTestState(ushort no,ref ushort state)
		{
			m_Modbus.TRACE("读取内阻测量状态");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x6,no))
				{
					throw new Exception("选择电池组失败");
				}
				if(!ReadReg(0x2FD,ref state))
				{
					throw new Exception("读取内阻测量状态失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		/// <summary>
		/// 读取电池组当前数据
		/// </summary>
		/// <param name="no"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		public bool ReadStringCurrentData(ushort no,ref TreeNode node)
		{
			// The record node is added to the caller's node before any read. If a read fails, the
			// partly filled record stays in the tree while the method returns false.
			m_Modbus.TRACE("读取电池组当前数据");
			CRecordString record = new CRecordString(0);
			record.Text ="电池组"+(no+1)+"：当前数据";
			node.Nodes.Add(record); //创建电池组当前数据记录
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				// String numbers start at 0 and the address starts at 1: string 0 is address 1.
				sta.SetAddress((byte)(no+1));
				if(!ReadStringVoltage(0x000,ref record))
				{
					throw new Exception("读取电池组当前电压失败");
				}

				// The helper skips three registers without reading them, so temperatures start at
				// 0x38D.
				if(!ReadStringTemperature(0x38A,ref record))
				{
					throw new Exception("读取电池组当前温度失败");
				}
				// This helper does not read the cell count at 0x76C. It sizes its reads from
				// record.CellNum as left by the voltage and temperature steps above, so it must
				// run after them.
				if(!ReadBateCellStatus(0x05EB,ref record))
				{
					throw new Exception("读取单体电池状态失败");
				}

				// SOH data has no header: the cells start at 0x25E itself.
				if(!ReadStringSOH(0x25E,ref record))
				{
					throw new Exception("读取电池组当前SOH失败");
				}
				if(!ReadStringCellStatus(0x0718,ref record))

				{
					throw new Exception("读取电池组当前电池状态失败");
				}
				if(!ReadStringResistance(0x12F,ref record))
				{
					throw new Exception("读取电池组当前内阻失败");
				}
				// Capacity is packed two cells per register, so this read covers half as many
				// registers as there are cells.
				if(!ReadStringCapacity(0x04B9,ref record))
				{
					throw new Exception("读取电池组当前电池容量失败");
				}
				
				// Initial capacity uses the same packed layout, starting at 0x552+3.
				if(!ReadStringCapacity1(0x552,ref record))
				{
					throw new Exception("读取电池组初始容量失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		/// <summary>
		/// 读取充电机监测模块当前数据
		/// </summary>
		/// <param name="no"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		public bool ReadUpsCurrentData(ushort no,ref TreeNode node)
		{
			m_Modbus.TRACE("读取充电机监测模块当前数据");
			// Register 7 selects the UPS module, then ReadUpsData reads 10 registers at 0x2100
			// into the record.
			CRecordUps record = new CRecordUps();
			record.Text ="充电机监测模块"+(no+1)+"：当前数据";
			node.Nodes.Add(record); //创建充电机监测模块当前数据记录
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x7,no))
				{
					throw new Exception("选择充电机监测模块失败");
				}
				if(!ReadUpsData(0x2100,ref record))
				{
					throw new Exception("读取充电机监测模块当前数据失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}
		/// <summary>
		/// 读取开入模块当前数据
		/// </summary>
		/// <param name="no"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		public bool ReadDICurrentData(ushort no,ref TreeNode node)
		{
			m_Modbus.TRACE("读取开入模块当前数据");
			// Register 8 selects the DI module, then five registers at 0x2900 are read into the
			// record.
			CRecordDI record = new CRecordDI();
			record.Text ="开入模块"+(no+1)+"：当前数据";
			node.Nodes.Add(record); //创建开入模块当前数据记录
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x8,no))
				{
					throw new Exception("选择开入模块失败");
				}
				if(!ReadDIData(0x2900,ref record))
				{
					throw new Exception("读取开入模块当前数据失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}
		/// <summary>
		/// 读取放电模块当前数据
		/// </summary>
		/// <param name="no"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		public bool ReadDischargeCurrentData(ushort no,ref TreeNode node)
		{
			m_Modbus.TRACE("读取放电装置当前数据");
			// Register 0xB selects the discharge device. Its current data is a single register at
			// 0x40FD.
			CRecordDisCharge record = new CRecordDisCharge();
			record.Text ="放电装置"+(no+1)+"：当前数据";
			node.Nodes.Add(record); //创建放电模块当前数据记录
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0xB,no))
				{
					throw new Exception("选择放电装置失败");
				}
				if(!ReadDischargeData(0x40FD,ref record))
				{
					throw new Exception("读取放电装置当前数据失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}
		/// <summary>
		/// Does not select a module itself; the caller must already have written register 7. A
		/// false return here becomes an exception in ReadUpsCurrentData.
		/// </summary>
		private bool ReadUpsData(ushort address,ref CRecordUps record)
		{
			m_Modbus.TRACE("读取充电机监测模块当前数据");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(address);
			requ.SetRegNum(10);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取充电机监测模块当前数据");
				return false;
			}
			record.Init(ansu);
			return true;
		}
		/// <summary>
		/// Reads nine registers. ReadInsulationCurrentData calls it after selecting the module
		/// through register 0xA.
		/// </summary>
		private bool ReadInsulationData(ushort address,ref CRecordInsulation record)
		{
			m_Modbus.TRACE("读取绝缘监察模块当前数据");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(address);
			requ.SetRegNum(9);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取绝缘监察模块当前数据");
				return false;
			}
			record.Init(ansu);
			return true;
		}

		/// <summary>
		/// Reads five registers for the DI module already selected through register 8.
		/// </summary>
		private bool ReadDIData(ushort address,ref CRecordDI record)
		{
			m_Modbus.TRACE("读取开入模块当前数据");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(address);
			requ.SetRegNum(5);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取开入模块当前数据");
				return false;
			}
			record.Init(ansu);
			return true;
		}
		/// <summary>
		/// Reads one register, the whole current-data block of a discharge device.
		/// </summary>
		private bool ReadDischargeData(ushort address,ref CRecordDisCharge record)
		{
			m_Modbus.TRACE("读取放电装置当前数据");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(address);
			requ.SetRegNum(1);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取放电装置当前数据");
				return false;
			}
			record.Init(ansu);
			return true;
		}
		/// <summary>
		/// 读取开出模块当前数据
		/// </summary>
		/// <param name="no"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		public bool ReadDOCurrentData(ushort no,ref TreeNode node)
		{
			m_Modbus.TRACE("读取开出模块当前数据");
			// Register 9 selects the DO module, then ReadDOData reads 20 registers at 0x3100.
			CRecordDO record = new CRecordDO();
			record.Text ="开出模块"+(no+1)+"：当前数据";
			node.Nodes.Add(record); //创建开出模块当前数据记录
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x9,no))
				{
					throw new Exception("选择开出模块失败");
				}
				if(!ReadDOData(0x3100,ref record))
				{
					throw new Exception("读取开出模块当前数据失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();		
			return true;
		}
		/// <summary>
		/// 读取绝缘监察模块当前数据
		/// </summary>
		/// <param name="no"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		public bool ReadInsulationCurrentData(ushort no,ref TreeNode node)
		{
			m_Modbus.TRACE("读取绝缘监察模块当前数据");
			// Register 0xA selects the insulation module, then nine registers at 0x3900 are read.
			CRecordInsulation record = new CRecordInsulation();
			record.Text ="绝缘监察模块"+(no+1)+"：当前数据";
			node.Nodes.Add(record); //创建绝缘监察模块当前数据记录
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0xA,no))
				{
					throw new Exception("选择绝缘监察模块失败");
				}
				if(!ReadInsulationData(0x3900,ref record))
				{
					throw new Exception("读取绝缘监察模块当前数据失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();		
			return true;
		}
		/// <summary>
		/// Reads 20 registers for the DO module already selected through register 9.
		/// </summary>
		private bool ReadDOData(ushort address,ref CRecordDO record)
		{
			m_Modbus.TRACE("读取开出模块当前数据");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(address);
			requ.SetRegNum(20);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取开出模块当前数据");
				return false;
			}
			record.Init(ansu);
			return true;
		}

		/// <summary>
		/// 读取电池组所有历史数据
		/// </summary>
		/// <param name="no"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		public bool ReadAllStringHistoricalData(ushort no,ref TreeNode node)
		{
			// Treats the history as three ring buffers read from their start addresses downward.
			// Voltage starts at HisNo, read from 0xC00; temperature starts at n2, read from
			// 0x5378; resistance starts at n4, read from 0x36DC. Record i is read at its buffer's
			// start minus the buffer's stride times that buffer's step counter.
			m_Modbus.TRACE("读取电池组历史数据");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				sta.SetAddress((byte)(no+1));

				// n1, p and p1 are the step counters for the voltage, temperature and resistance
				// buffers. Each goes back to 0 when its buffer wraps.
				ushort p=0,n1 = 0,p1=0,n2 = 0,n4=0;
				ushort HistoryRecordNum=0;
				ushort HisNo=0;
				if(!ReadReg(0xc01,ref HistoryRecordNum))   //历史记录条数
				{
					throw new Exception("读取记录条数失败");
				}
				
				if(!ReadReg(0xc00,ref HisNo))  //历史电压通用数据首地址
				{
					throw new Exception("读取电压记录1指针失败");
				}
				
				if(!ReadReg(0x5378,ref n2))  //历史温度通用数据首地址
				{
					throw new Exception("读取温度记录1指针失败");
				}
			
				if(!ReadReg(0x36DC,ref n4)) //历史内阻通用数据首地址
				{
					throw new Exception("读取内阻记录1指针失败");
				}


				// Records 0-11 read voltage, temperature and resistance (kind 1). Records 12-14
				// read voltage and temperature (kind 4). From record 15 only voltage is read (kind
				// 5). The temperature and resistance counters therefore stop advancing once their
				// records end.
				for(int i = 0;i<HistoryRecordNum;i++) //HistoryRecordNum为历史记录总条数
				{
				if(i<12)
					{
						CRecordString record = new CRecordString(1);
					record.Text ="电池组"+(no+1)+"：历史记录"+(i+1);
					// Voltage records are 307 registers apart. The subtraction is done in int and
					// only then cast to ushort.
					if(!ReadHistoryStringVoltage((ushort)(HisNo-307*n1),ref record)) //读历史电压通用数据和历史电压数据
						{
						throw new Exception("读取历史电压失败");
						}
					
					n1++;

					// The buffer wraps once the next start would fall below 0xC02. For example,
					// with HisNo = 3381, the reads are at 3381 and then 3074; the next would be
					// 2767, which is below 3074 (0xC02), so reading continues from 0x2797 with n1
					// reset to 0.
					if((HisNo-307*n1)<0xC02)
						{
					HisNo = 0x2797;
					n1 = 0;
						}

					
					// Temperature records are 303 registers apart, measured from n2.
					if(!ReadHistoryStringTemperature((ushort)(n2-303*p),ref record))//读历史温度通用数据和历史温度数据
					{
						throw new Exception("读取历史温度失败");

					}
					p++;
					// When the next temperature start would fall below 0x537A, the buffer
					// continues from 0x640C.
					if(n2-303*p<0x537A)
					{
						n2 = 0x640C;
						p = 0;
					}

					// Resistance records are 307 registers apart. When the next start would fall
					// below 0x36DE, the buffer continues from 0x440F.
					if(!ReadHistoryStringResistance((ushort)(n4-307*p1),ref record))//读内阻通用数据和内阻数据

					{
						throw new Exception("读取历史内阻失败");
					}
					p1++;
					if(n4-307*p1<0x36DE)
					{
						n4 = 0x440f;
						p1 = 0;
					}

					
					// The record is added only after all of its reads have succeeded, unlike the
					// current-data methods, which add it first.
					node.Nodes.Add(record); //创建一组历史数据记录
				}
				else if(i>=12 && i<15)
				{
				
					// Kind 4 records skip the resistance read, so p1 stays where record 11 left
					// it.
					CRecordString record = new CRecordString(4);
					record.Text ="电池组"+(no+1)+"：历史记录"+(i+1);
					if(!ReadHistoryStringVoltage((ushort)(HisNo-307*n1),ref record)) //读历史电压通用数据和历史电压数据
					{
						throw new Exception("读取历史电压失败");
					}
					
					n1++;

					if((HisNo-307*n1)<0xC02)
					{
						HisNo = 0x2797;
						n1 = 0;
					}
				
					if(!ReadHistoryStringTemperature((ushort)(n2-303*p),ref record))//读历史温度通用数据和历史温度数据
					{
						throw new Exception("读取历史温度失败");

					}
					p++;
					if(n2-303*p<0x537A)
					{
						n2 = 0x640C;
						p = 0;
					}

					node.Nodes.Add(record);
				}
				else if(i>=15)
				{
					// Kind 5 records read only voltage. From here on only n1 and HisNo move.
					CRecordString record = new CRecordString(5);
					record.Text ="电池组"+(no+1)+"：历史记录"+(i+1);
					if(!ReadHistoryStringVoltage((ushort)(HisNo-307*n1),ref record))
					{
						throw new Exception("读取历史电压失败");
					}
				

					n1++;

					if((HisNo-307*n1)<0xC02)
					{
					HisNo = 0x2797;
					n1 = 0;
					}
					
					node.Nodes.Add(record);
				}
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}
		/// <summary>
		/// 读取电池组电压电流历史数据
		/// </summary>
		/// <param name="no"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		public bool  ReadGroup_Vol_CurHistoricalData(ushort no,ref TreeNode node)
		{
			// Same ring walk as the full history, with a single buffer. The count comes from
			// 0x28CB, the start from 0x28CA, and records are 5 registers apart.
			m_Modbus.TRACE("读取电池组电压电流历史数据");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}

				sta.SetAddress((byte)(no+1));

				ushort p=0;
				ushort HistoryRecordNum=0;
				ushort HisNo=0;
				
				if(!ReadReg(0x28CB,ref HistoryRecordNum))   //历史记录条数
				{
					throw new Exception("读取记录条数失败");
				}
				
				if(!ReadReg(0x28CA,ref HisNo))  //历史组电流组电压通用数据首地址
				{
					throw new Exception("读取电压记录1指针失败");
				}
				
			


				for(int i = 0;i<HistoryRecordNum;i++) //HistoryRecordNum为历史记录总条数
				{
					CRecordString record = new CRecordString(6);
					record.Text ="电池组"+(no+1)+"：组电压电流历史记录"+(i+1);
					if(!ReadGro_Vol_Cur_History((ushort)(HisNo-5*p),ref record)) //读组电流组电压通用数据和历史电压数据
					{
						throw new Exception("读取组压组流历史记录失败");
					}
				
					p++;

					// For example, with HisNo = 10454, the reads are at 10454, 10449 and 10444.
					// The next would be 10439, below 10444 (0x28CC), so reading continues from
					// 0x36D7.
					if((HisNo-5*p)<0x28CC)
					{
						HisNo = 0x36D7;
						p = 0;
					}							
					node.Nodes.Add(record); //创建一组历史数据记录
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}
	
		/// <summary>
		/// Reads one 76-register warning record. It is used for every device type, with the base
		/// address of that device's warning window; the station's own block has no flag registers.
		/// </summary>
		private bool ReadStringWarning(ushort address,ref CWarning warn,bool station=false)
		{
			m_Modbus.TRACE("读取告警记录");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(address);
			requ.SetRegNum(76);
			// On a failed read, warn is left untouched and the caller throws.
			if(m_Modbus.ReadReg(requ,ref ansu))
			{
				if(station)
					warn.InitStationWarn(ansu);
				else
					warn.InitStringWarn(ansu);
				
				return true;
			}
			return false;
		}

		/// <summary>
		/// Used for current data (address 0) and for the voltage attached to a warning (0x1100). It
		/// reads the cell-count register 0x76C, then a three-register header at address, then the
		/// cell voltages from address+3 in chunks of at most 100 registers.
		/// </summary>
		private bool ReadStringVoltage(ushort address,ref CRecordString record)
		{
			m_Modbus.TRACE("读取电池组电压记录");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(0x76C);
			requ.SetRegNum(1);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取电池组电池节数失败");
				return false;
			}
			record.InitGeneral(ansu);
			requ.SetAddr(address);
			requ.SetRegNum(3);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取测单体电压更新时间失败");
				return false;
			}
			record.InitGeneral_voltimeNow(ansu);
			requ.SetAddr((ushort)(address+3));
			// For CellNum 240, the reads are 100 registers at address+3, 100 at address+103 and 40
			// at address+203. With 100 cells or fewer, this first chunk covers everything and the
			// method returns just below.
			int len = Math.Min(100,record.CellNum);
			requ.SetRegNum((ushort)(len));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取0-100节电池电压电池数据失败");
				return false;
			}
			record.InitVoltage(0,len,ansu);
			if(len>=record.CellNum)
				return true;
			
			// The second chunk holds the cells past 100: CellNum-100 below 200, otherwise a full
			// 100.
			if(record.CellNum<200)
				len = record.CellNum-100;
			else
				len = 100;
			requ.SetAddr((ushort)(address+3+100));
			requ.SetRegNum((ushort)len);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取100-200节电池电压电池数据失败");
				return false;
			}
			record.InitVoltage(100,record.CellNum-100,ansu);
			if(record.CellNum<=200)
				return true;
			requ.SetAddr((ushort)(address+3+200));
			requ.SetRegNum((ushort)(record.CellNum-200));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取200-300节电池电压电池数据失败");
				return false;
			}
			record.InitVoltage(200,record.CellNum-200,ansu);
			return true;
		
		}

		/// <summary>
		/// The history layout has a seven-register header, so cells start at address+7. With 300
		/// cells a record spans 7+300 = 307 registers, the voltage stride used by
		/// ReadAllStringHistoricalData.
		/// </summary>
		private bool ReadHistoryStringVoltage(ushort address,ref CRecordString record)
		{
			m_Modbus.TRACE("读取电池组历史电压记录");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(0x76c);
			requ.SetRegNum(1);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取电池节数失败");
				return false;
			}
			record.InitGeneral(ansu);
			requ.SetAddr(address);
			requ.SetRegNum(7);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取电池组电压通用数据失败");
				return false;
			}
			record.InitHistoryGeneral(ansu);
			// Chunking is the same as in ReadStringVoltage, shifted past the seven header
			// registers.
			requ.SetAddr((ushort)(address+7));
			int len = Math.Min(100,record.CellNum);
			requ.SetRegNum((ushort)(len));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取0-100节电压电池数据失败");
				return false;
			}
			record.InitVoltage(0,len,ansu);
			if(len>=record.CellNum)
				return true;
			
			if(record.CellNum<200)
				len = record.CellNum-100;
			else
				len = 100;
			requ.SetAddr((ushort)(address+7+100));
			requ.SetRegNum((ushort)len);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取100-200节电池电压电池数据失败");
				return false;
			}
			record.InitVoltage(100,record.CellNum-100,ansu);
			if(record.CellNum<=200)
				return true;
			requ.SetAddr((ushort)(address+7+200));
			requ.SetRegNum((ushort)(record.CellNum-200));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取200-300节电池电压电池数据失败");
				return false;
			}
			record.InitVoltage(200,record.CellNum-200,ansu);
			return true;
		}
		/// <summary>
		/// A group record is exactly five registers, matching the stride of 5 in
		/// ReadGroup_Vol_CurHistoricalData.
		/// </summary>
		private bool ReadGro_Vol_Cur_History(ushort address,ref CRecordString record)
		{
			m_Modbus.TRACE("读取电池组历史电压记录");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
		
		
			requ.SetAddr(address);
			requ.SetRegNum(5);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取电池组电压通用数据失败");
				return false;
			}
			record.InitHistoryGroVolCurGeneral(ansu);
		
			return true;
		}
		/// <summary>
		/// A three-register header is followed by the cells. With 300 cells that is 3+300 = 303
		/// registers, the temperature stride in the history walk. This method does not read 0x76C,
		/// so it uses the CellNum left on the record by the voltage read just before it.
		/// </summary>
		private bool ReadHistoryStringTemperature(ushort address,ref CRecordString record)
		{
			m_Modbus.TRACE("读取电池组温度记录");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();


			requ.SetAddr(address);
			requ.SetRegNum(3);
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;

			record.InitHistoryGeneral_Tem(ansu);
			requ.SetAddr((ushort)(address+3));
			int len = Math.Min(100,record.CellNum);
			requ.SetRegNum((ushort)(len));
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;
			record.InitTemperature(0,len,ansu);
			if(len>=record.CellNum)
				return true;
			
			if(record.CellNum<200)
				len = record.CellNum-100;
			else
				len = 100;
			requ.SetAddr((ushort)(address+3+100));
			requ.SetRegNum((ushort)len);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取100-200节电池温度电池数据失败");
				return false;
			}
			record.InitTemperature(100,record.CellNum-100,ansu);
			if(record.CellNum<=200)
				return true;
			requ.SetAddr((ushort)(address+3+200));
			requ.SetRegNum((ushort)(record.CellNum-200));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取200-300节电池温度电池数据失败");
				return false;
			}
			record.InitTemperature(200,record.CellNum-200,ansu);
			return true;
		
		}

		/// <summary>
		/// Reads the cell count, then skips the three registers after address without reading them,
		/// so the data starts at address+3. The warning path calls it at 0x1200 after
		/// ReadStringVoltage has filled the same record.
		/// </summary>
		private bool ReadStringTemperature(ushort address,ref CRecordString record)
		{
			m_Modbus.TRACE("读取电池组温度记录");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(0x76C);
			requ.SetRegNum(1);
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;
			record.InitGeneral(ansu);
			// For current data, address is 0x38A, so the first temperature register is 0x38D.
			requ.SetAddr((ushort)(address+3));
			int len = Math.Min(100,record.CellNum);
			requ.SetRegNum((ushort)(len));
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;
			record.InitTemperature(0,len,ansu);
			if(len>=record.CellNum)
				return true;
			
			if(record.CellNum<200)
				len = record.CellNum-100;
			else
				len = 100;
			requ.SetAddr((ushort)(address+3+100));
			requ.SetRegNum((ushort)len);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取100-200节电池温度电池数据失败");
				return false;
			}
			record.InitTemperature(100,record.CellNum-100,ansu);
			if(record.CellNum<=200)
				return true;
			requ.SetAddr((ushort)(address+3+200));
			requ.SetRegNum((ushort)(record.CellNum-200));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取200-300节电池温度电池数据失败");
				return false;
			}
			record.InitTemperature(200,record.CellNum-200,ansu);
			return true;
		
		}

		/// <summary>
		/// Two cells per register, so register counts are halved and rounded up. For CellNum 108,
		/// the method reads 50 registers at address+3, then (8+1)/2 = 4 at address+53. A third
		/// chunk, for more than 200 cells, starts at address+103.
		/// </summary>
		private bool ReadStringCapacity(ushort address,ref CRecordString record)
		{
			m_Modbus.TRACE("读取电池组电池容量记录");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(0x76C);
			requ.SetRegNum(1);
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;
			record.InitGeneral(ansu);
			requ.SetAddr((ushort)(address+3));
			int len = Math.Min(100,record.CellNum);
			// An odd count rounds up: 99 cells need (99+1)/2 = 50 registers.
			requ.SetRegNum((ushort)((len+1)/2));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取0-100节电池剩余容量失败");
				return false;
			}
			record.InitCapacity(0,(len+1)/2,ansu);
			if(len>=record.CellNum)
				return true;
			
			if(record.CellNum<200)
				len = record.CellNum-100;
			else
				len = 100;
			requ.SetAddr((ushort)(address+3+50));
			requ.SetRegNum((ushort)((len+1)/2));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取100-200节电池剩余容量数据失败");
				return false;
			}
			record.InitCapacity(100,(record.CellNum-100+1)/2,ansu);
			if(record.CellNum<=200)
				return true;
			requ.SetAddr((ushort)(address+3+100));
			requ.SetRegNum((ushort)((record.CellNum-200+1)/2));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取200-300节电池剩余容量失败");
				return false;
			}
			record.InitCapacity(200,(record.CellNum-200+1)/2,ansu);
			return true;
		}

		//电池组电池初始容量
		private bool ReadStringCapacity1(ushort address,ref CRecordString record)
		{
			m_Modbus.TRACE("读取电池组电池初始容量记录");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(0x76C);
			requ.SetRegNum(1);
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;
			record.InitGeneral(ansu);
			requ.SetAddr((ushort)(address+3));
			int len = Math.Min(100,record.CellNum);
			requ.SetRegNum((ushort)((len+1)/2));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取0-100节电池初始容量失败");
				return false;
			}
			record.InitCapacity1(0,(len+1)/2,ansu);
			if(len>=record.CellNum)
				return true;
			
			if(record.CellNum<200)
				len = record.CellNum-100;
			else
				len = 100;
			requ.SetAddr((ushort)(address+3+50));
			requ.SetRegNum((ushort)((len+1)/2));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取100-200节电池初始容量数据失败");
				return false;
			}
			record.InitCapacity1(100,(record.CellNum-100+1)/2,ansu);
			if(record.CellNum<=200)
				return true;
			requ.SetAddr((ushort)(address+3+100));
			requ.SetRegNum((ushort)((record.CellNum-200+1)/2));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取200-300节电池初始容量失败");
				return false;
			}
			record.InitCapacity1(200,(record.CellNum-200+1)/2,ansu);
			return true;
		}
		/// <summary>
		/// History resistance, with a seven-register header and chunks of up to 100 cells from
		/// address+7. With 300 cells a record spans 307 registers, the resistance stride in the
		/// history walk.
		/// </summary>
		private bool ReadHistoryStringResistance(ushort address,ref CRecordString record)
		{
			m_Modbus.TRACE("读取电池组内阻记录");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(address);
			requ.SetRegNum(7);
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;
			record.InitHistoryGeneral_Res(ansu);
			requ.SetAddr((ushort)(address+7));
			int len = Math.Min(100,record.CellNum);
			requ.SetRegNum((ushort)(len));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取0-100节电池内阻数据失败");
				return false;
			}
			record.InitResistance(0,len,ansu);
			if(len>=record.CellNum)
				return true;
			
			if(record.CellNum<200)
				len = record.CellNum-100;
			else
				len = 100;
			requ.SetAddr((ushort)(address+7+100));
			requ.SetRegNum((ushort)len);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取100-200节电池内阻数据失败");
				return false;
			}
			record.InitResistance(100,record.CellNum-100,ansu);
			if(record.CellNum<=200)
				return true;
			requ.SetAddr((ushort)(address+7+200));
			requ.SetRegNum((ushort)(record.CellNum-200));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取200-300节电池内阻数据失败");
				return false;
			}
			record.InitResistance(200,record.CellNum-200,ansu);
			return true;



		}

		/// <summary>
		/// Current resistance, used at 0x12F and at the warning address 0x1300. It reads the cell
		/// count, skips three registers without reading them, and chunks the cells in the same way
		/// as the voltage read.
		/// </summary>
		private bool ReadStringResistance(ushort address,ref CRecordString record)
		{
			m_Modbus.TRACE("读取电池组内阻记录");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(0x76C);
			requ.SetRegNum(1);
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;
			record.InitGeneral(ansu);
			// For current data, the cells begin at 0x12F+3 = 0x132.
			requ.SetAddr((ushort)(address+3));
			int len = Math.Min(100,record.CellNum);
			requ.SetRegNum((ushort)(len));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取0-100节电池内阻数据失败");
				return false;
			}
			record.InitResistance(0,len,ansu);
			if(len>=record.CellNum)
				return true;
			
			if(record.CellNum<200)
				len = record.CellNum-100;
			else
				len = 100;
			requ.SetAddr((ushort)(address+3+100));
			requ.SetRegNum((ushort)len);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取100-200节电池内阻数据失败");
				return false;
			}
			record.InitResistance(100,record.CellNum-100,ansu);
			if(record.CellNum<=200)
				return true;
			requ.SetAddr((ushort)(address+3+200));
			requ.SetRegNum((ushort)(record.CellNum-200));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取200-300节电池内阻数据失败");
				return false;
			}
			record.InitResistance(200,record.CellNum-200,ansu);
			return true;




		}

		/// <summary>
		/// A nine-register header goes to InitGeneral. The cells follow in a first chunk of up to
		/// 125, with the rest read directly after it. For CellNum 180, that is 125 registers at
		/// address+9 and then 55 at address+134.
		/// </summary>
		private bool ReadStringLinkResistance(ushort address,ref CRecordString record)
		{
			m_Modbus.TRACE("读取电池组链接条内阻记录");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(address);
			requ.SetRegNum(9);
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;
			record.InitGeneral(ansu);
			requ.SetAddr((ushort)(address+9));
			// With 125 cells or fewer, one read covers all of them and the method returns after
			// it.
			int len = Math.Min(125,record.CellNum);
			requ.SetRegNum((ushort)(len));
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;
			record.InitLinkResistance(0,len,ansu);
			if(len>=record.CellNum)
				return true;
			requ.SetAddr((ushort)(address+9+len));
			requ.SetRegNum((ushort)(record.CellNum-125));
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;
			record.InitLinkResistance(len,record.CellNum-125,ansu);
			return true;
		}
		/// <summary>
		/// Same nine-register header and 125-cell split as ReadStringLinkResistance. The values go
		/// to InitResistanceRate.
		/// </summary>
		private bool ReadStringResistanceRate(ushort address,ref CRecordString record)
		{
			m_Modbus.TRACE("读取电池组内阻变化率记录");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(address);
			requ.SetRegNum(9);
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;
			record.InitGeneral(ansu);
			requ.SetAddr((ushort)(address+9));
			int len = Math.Min(125,record.CellNum);
			requ.SetRegNum((ushort)(len));
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;
			record.InitResistanceRate(0,len,ansu);
			if(len>=record.CellNum)
				return true;
			requ.SetAddr((ushort)(address+9+len));
			requ.SetRegNum((ushort)(record.CellNum-125));
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;
			record.InitResistanceRate(len,record.CellNum-125,ansu);
			return true;
		}
		/// <summary>
		/// SOH has no header. After the cell count is read, the cells start at address itself, in
		/// chunks at address, address+100 and address+200.
		/// </summary>
		private bool ReadStringSOH(ushort address,ref CRecordString record)
		{
			m_Modbus.TRACE("读取电池组SOH记录");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(0x76C);
			requ.SetRegNum(1);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取电池组电池节数失败");
				return false;
			}
			record.InitGeneral(ansu);
			requ.SetAddr(address);
			int len = Math.Min(100,record.CellNum);
			requ.SetRegNum((ushort)(len));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取0-100节电池SOH电池数据失败");
				return false;
			}
			record.InitSOH(0,len,ansu);
			if(len>=record.CellNum)
				return true;
			
			if(record.CellNum<200)
				len = record.CellNum-100;
			else
				len = 100;
			requ.SetAddr((ushort)(address+100));
			requ.SetRegNum((ushort)len);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取100-200节电池SOH电池数据失败");
				return false;
			}
			record.InitSOH(100,record.CellNum-100,ansu);
			if(record.CellNum<=200)
				return true;
			requ.SetAddr((ushort)(address+200));
			requ.SetRegNum((ushort)(record.CellNum-200));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取200-300节电池SOH电池数据失败");
				return false;
			}
			record.InitSOH(200,record.CellNum-200,ansu);
			return true;
		}

		/// <summary>
		/// Reads no cell count; it uses record.CellNum as already set. The data starts one register
		/// past address, in chunks of 100, like the voltage read.
		/// </summary>
		private bool ReadBateCellStatus(ushort address,ref CRecordString record)
		{
			m_Modbus.TRACE("读取单体电池告警状态");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr((ushort)(address+1));
			int len = Math.Min(100,record.CellNum);
			requ.SetRegNum((ushort)(len));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取0-100节电池状态失败");
				return false;
			}
			record.InitCellStatus(0,len,ansu);
			if(len>=record.CellNum)
				return true;
			
			if(record.CellNum<200)
				len = record.CellNum-100;
			else
				len = 100;
			requ.SetAddr((ushort)(address+1+100));
			requ.SetRegNum((ushort)len);
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取100-200节电池状态失败");
				return false;
			}
			record.InitCellStatus(100,record.CellNum-100,ansu);
			if(record.CellNum<=200)
				return true;
			requ.SetAddr((ushort)(address+1+200));
			requ.SetRegNum((ushort)(record.CellNum-200));
			if(!m_Modbus.ReadReg(requ,ref ansu))
			{
				m_Modbus.TRACE("读取200-300节电池状态失败");
				return false;
			}
			record.InitCellStatus(200,record.CellNum-200,ansu);
			return true;
		}
		/// <summary>
		/// A fixed 18-register block that does not depend on CellNum. It is passed whole to
		/// InitStateGeneral.
		/// </summary>
		private bool ReadStringCellStatus(ushort address,ref CRecordString record)
		{
			m_Modbus.TRACE("读取电池组电池状态记录");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(address);
			requ.SetRegNum(18);
			if(!m_Modbus.ReadReg(requ,ref ansu))
				return false;
			record.InitStateGeneral(ansu);
			return true;
		}
		/// <summary>
		/// The query sequence is shared with the DI, DO, insulation and station variants. It
		/// selects the device, writes the time window at base, and reads the match count at base+6.
		/// Then, for each index, it writes the index to base+7 and reads the 76-register record at
		/// base+8. Here base is 0x1000 and selector register 6 picks the string.
		/// </summary>
		public bool ReadAllStringWarning(ushort no,ref TreeNode node,DateTime begin,DateTime end)
		{

			m_Modbus.TRACE("读取电池组所有告警记录");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}

				//选择电池组
				if(!WriteReg(6,no))
				{
					throw new Exception("选择电池组失败");
				}
				
				if(!WriteSelectTime(0x1000,begin,end))
				{
					throw new Exception("写入查询时间失败");
				}

				ushort number = 0;
				if(!ReadReg(0x1006,ref number))
				{
					throw new Exception("读取记录条数失败");
				}
				// A count of 0 adds nothing and still returns true.
				for(int i = 0;i<number;i++)
				{
					//修改要读取的记录序号
					if(!WriteReg(0x1007,(ushort)(i)))
					{
						throw new Exception("指定要读取的记录序号失败");
					}
					CWarning warn = new CWarning();
					warn.Text ="电池组"+(no+1)+"：告警记录"+(i+1);
					if(!ReadStringWarning(0x1008,ref warn))
					{
						throw new Exception("读取电池组告警记录失败");
					}
					// A nonzero voltage flag adds a child record holding the voltages from 0x1100
					// and the temperatures from 0x1200. Both are read into the same record, and
					// the temperature read reuses the CellNum the voltage read left on it.
					if(warn.VolFlag!=0)
					{
						CRecordString record = new CRecordString(2);
						record.Text ="附属电压";
						if(!ReadStringVoltage(0x1100,ref record))
						{
							throw new Exception("读取电池组告警附属电压记录失败");
						}
						if(!ReadStringTemperature(0x1200,ref record))
						{
							throw new Exception("读取电池组告警附属温度记录失败");
						}
						warn.Nodes.Add(record);
					}
					// A nonzero resistance flag adds a separate child record, read from 0x1300.
					if(warn.ResFlag !=0)
					{
						CRecordString record = new CRecordString(3);
						record.Text ="附属内阻";
						if(!ReadStringResistance(0x1300,ref record))
						{
							throw new Exception("读取电池组告警附属内阻记录失败");
						}
						warn.Nodes.Add(record);
					}
					// The warning is added to the caller's node only after its attachments have
					// been read, so a failure leaves out that warning but keeps the earlier ones.
					node.Nodes.Add(warn);
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}
		/// <summary>
		/// 读取开入装置所有告警记录
		/// </summary>
		/// <param name="no"></param>
		/// <param name="node"></param>
		/// <param name="begin"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		public bool ReadAllDIWarning(ushort no,ref TreeNode node,DateTime begin,DateTime end)
		{
			// Same query sequence as for strings, with selector register 8 and base 0x2A00. DI
			// warnings get no attached records.
			m_Modbus.TRACE("读取开入装置所有告警记录");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}

				//选择开入装置
				if(!WriteReg(8,no))
				{
					throw new Exception("选择开入装置失败");
				}
				
				if(!WriteSelectTime(0x2A00,begin,end))
				{
					throw new Exception("写入查询时间失败");
				}

				ushort number = 0;
				if(!ReadReg(0x2A06,ref number))
				{
					throw new Exception("读取记录条数失败");
				}
				for(int i = 0;i<number;i++)
				{
					//修改要读取的记录序号
					if(!WriteReg(0x2A07,(ushort)(i)))
					{
						throw new Exception("指定要读取的记录序号失败");
					}
					CWarning warn = new CWarning();
					warn.Text ="开入装置"+(no+1)+"：告警记录"+(i+1);
					if(!ReadStringWarning(0x2A08,ref warn))
					{
						throw new Exception("读取开入装置告警记录失败");
					}
					node.Nodes.Add(warn);
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		/// <summary>
		/// 读取开出装置所有告警记录
		/// </summary>
		/// <param name="no"></param>
		/// <param name="node"></param>
		/// <param name="begin"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		public bool ReadAllDOWarning(ushort no,ref TreeNode node,DateTime begin,DateTime end)
		{
			// Selector register 9 and base 0x3200: count at 0x3206, index at 0x3207, record at
			// 0x3208.
			m_Modbus.TRACE("读取开出装置所有告警记录");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}

				//选择开出装置
				if(!WriteReg(9,no))
				{
					throw new Exception("选择开出装置失败");
				}
				
				if(!WriteSelectTime(0x3200,begin,end))
				{
					throw new Exception("写入查询时间失败");
				}

				ushort number = 0;
				if(!ReadReg(0x3206,ref number))
				{
					throw new Exception("读取记录条数失败");
				}
				for(int i = 0;i<number;i++)
				{
					//修改要读取的记录序号
					if(!WriteReg(0x3207,(ushort)(i)))
					{
						throw new Exception("指定要读取的记录序号失败");
					}
					CWarning warn = new CWarning();
					warn.Text ="开出装置"+(no+1)+"：告警记录"+(i+1);
					if(!ReadStringWarning(0x3208,ref warn))
					{
						throw new Exception("读取开出装置告警记录失败");
					}
					node.Nodes.Add(warn);
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		/// <summary>
		/// 读取绝缘监察装置所有告警记录
		/// </summary>
		/// <param name="no"></param>
		/// <param name="node"></param>
		/// <param name="begin"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		public bool ReadAllInsulationWarning(ushort no,ref TreeNode node,DateTime begin,DateTime end)
		{
			// Selector register 10 and base 0x3A00: count at 0x3A06, index at 0x3A07, record at
			// 0x3A08.
			m_Modbus.TRACE("读取绝缘监察装置所有告警记录");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}

				//选择绝缘监察装置
				if(!WriteReg(10,no))
				{
					throw new Exception("选择绝缘监察装置失败");
				}
				
				if(!WriteSelectTime(0x3A00,begin,end))
				{
					throw new Exception("写入查询时间失败");
				}

				ushort number = 0;
				if(!ReadReg(0x3A06,ref number))
				{
					throw new Exception("读取记录条数失败");
				}
				for(int i = 0;i<number;i++)
				{
					//修改要读取的记录序号
					if(!WriteReg(0x3A07,(ushort)(i)))
					{
						throw new Exception("指定要读取的记录序号失败");
					}
					CWarning warn = new CWarning();
					warn.Text ="绝缘监察装置"+(no+1)+"：告警记录"+(i+1);
					if(!ReadStringWarning(0x3A08,ref warn))
					{
						throw new Exception("读取绝缘监察装置告警记录失败");
					}
					node.Nodes.Add(warn);
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		/// <summary>
		/// 读取监测装置所有告警记录
		/// </summary>
		/// <param name="node"></param>
		/// <param name="begin"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		public bool ReadAllStationWarning(ref TreeNode node,DateTime begin,DateTime end)
		{
			// The station needs no selector. The window is written at 0x100, the count read at
			// 0x106, and each record read at 0x108 through the station variant of the warning
			// parser.
			m_Modbus.TRACE("读取监测装置所有告警记录");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				
				if(!WriteSelectTime(0x100,begin,end))
				{
					throw new Exception("写入查询时间失败");
				}

				ushort number = 0;
				if(!ReadReg(0x106,ref number))
				{
					throw new Exception("读取记录条数失败");
				}
				for(int i = 0;i<number;i++)
				{
					//修改要读取的记录序号
					if(!WriteReg(0x107,(ushort)(i)))
					{
						throw new Exception("指定要读取的记录序号失败");
					}
					CWarning warn = new CWarning();
					warn.Text ="告警记录"+(i+1);
					// true routes the answer to InitStationWarn instead of InitStringWarn.
					if(!ReadStringWarning(0x108,ref warn,true))
					{
						throw new Exception("读取监测装置告警记录失败");
					}
					node.Nodes.Add(warn);
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		/// <summary>
		/// Each time is packed into three registers, high byte first: year%100 with month, day with
		/// hour, minute with second. start fills registers 0-2 and end fills 3-5. For example,
		/// year%100 = 7 with month 11 gives 7*256+11 = 1803.
		/// </summary>
		private bool WriteSelectTime(ushort address,DateTime start,DateTime end)
		{
			m_Modbus.TRACE("写入查询时间");
			ModbusClass.CREQ_WriteReg requ = new ModbusClass.CREQ_WriteReg();
			ModbusClass.CANS_WriteReg ansu = new ModbusClass.CANS_WriteReg();
			requ.SetAddr(address);
			requ.SetRegNum(6);
			requ.SetReg(0, (ushort)((start.Year%100)*256+start.Month));
			requ.SetReg(1, (ushort)(start.Day*256+start.Hour));
			requ.SetReg(2, (ushort)(start.Minute*256+start.Second));
			requ.SetReg(3, (ushort)((end.Year%100)*256+end.Month));
			requ.SetReg(4,(ushort)( end.Day*256+end.Hour));
			requ.SetReg(5, (ushort)(end.Minute*256+end.Second));

			if(!m_Modbus.WriteReg(requ,ref ansu))
			{
				
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes one register. It only traces and returns the transport result; the caller decides
		/// whether a failure becomes an exception.
		/// </summary>
		private bool WriteReg(ushort address,ushort val)
		{
			m_Modbus.TRACE("写寄存器");
			ModbusClass.CREQ_WriteReg requ = new ModbusClass.CREQ_WriteReg();
			ModbusClass.CANS_WriteReg ansu = new ModbusClass.CANS_WriteReg();
			requ.SetAddr(address);
			requ.SetRegNum(1);
			requ.SetReg(0, val);
			if(!m_Modbus.WriteReg(requ,ref ansu))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// val is assigned only when the read succeeds. On failure the caller's variable keeps
		/// whatever it held before.
		/// </summary>
		private bool ReadReg(ushort address,ref ushort val)
		{
			m_Modbus.TRACE("读寄存器");
			ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
			ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
			requ.SetAddr(address);
			requ.SetRegNum(1);
			if(m_Modbus.ReadReg(requ,ref ansu))
			{
				val = ansu.GetRegVal(0);
				return true;
			}
			return false;
		}

		//修改电池组定值
		public bool ModifyStringSetting(CDeviceString device)
		{
			// The dialog comes first. Cancelling returns false without opening the link. The write
			// is wrapped in the 0x800 open, 0x802 apply and 0x800 close steps, and the string is
			// addressed through sta with m_StringNo+1, as in ReadStringSetting.
			ModifyStringSettingForm frm = new ModifyStringSettingForm(device);
			if(frm.ShowDialog()!=DialogResult.OK)
				return false;

			m_Modbus.TRACE("修改电池组定值");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x800,0xAA55))
				{
					throw new Exception("打开写保护失败");
				}
				sta.SetAddress((byte)(device.m_StringNo+1));
				ModbusClass.CREQ_WriteReg requ = new ModbusClass.CREQ_WriteReg();
				ModbusClass.CANS_WriteReg ansu = new ModbusClass.CANS_WriteReg();

				requ.SetAddr(1900);
				requ.SetRegNum(41);
				device.FormatSetting(requ);
				if(!m_Modbus.WriteReg(requ,ref ansu))
				{
					throw new Exception("写入定值数据失败");
				}
				if(!WriteReg(0x802,0xAA55))
				{
					throw new Exception("应用写定值失败");
				}
				if(!WriteReg(0x800,0x0000))
				{
					throw new Exception("关闭写保护失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		//修改充电机监测装置定值
		public bool ModifyUpsSetting(CDeviceUps device)
		{
			// For modules, the open and close steps write register 0x000, and the apply step
			// writes 43605 (0xAA55) to the register just below the setting block: 8192 here, for
			// the block at 8193.
			ModifyUpsSettingForm frm = new ModifyUpsSettingForm(device);
			if(frm.ShowDialog()!=DialogResult.OK)
				return false;

			m_Modbus.TRACE("修改充电机监测模块定值");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x000,0xAA55))
				{
					throw new Exception("打开写保护失败");
				}

				if(!WriteReg(0x7,device.m_UpsNo))
				{
					throw new Exception("选择充电机监测模块失败");
				}

				ModbusClass.CREQ_WriteReg requ = new ModbusClass.CREQ_WriteReg();
				ModbusClass.CANS_WriteReg ansu = new ModbusClass.CANS_WriteReg();

				requ.SetAddr(8193);
				requ.SetRegNum(20);
				device.FormatSetting(requ);
				if(!m_Modbus.WriteReg(requ,ref ansu))
				{
					throw new Exception("写入定值数据失败");
				}
				if(!WriteReg(8192,43605))
				{
					throw new Exception("应用写定值失败");
				}
				if(!WriteReg(0x000,0x0000))
				{
					throw new Exception("关闭写保护失败");
				}

			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		//修改开入装置定值
		public bool ModifyDISetting(CDeviceDI device)
		{
			// Same sequence as ModifyUpsSetting, with selector register 8. The 81-register block
			// is written at 10241 and applied at 10240.
			ModifyDISettingForm frm = new ModifyDISettingForm(device);
			if(frm.ShowDialog()!=DialogResult.OK)
				return false;

			m_Modbus.TRACE("修改开入模块定值");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x000,0xAA55))
				{
					throw new Exception("打开写保护失败");
				}

				if(!WriteReg(0x8,device.m_DINo))
				{
					throw new Exception("选择开入模块失败");
				}

				ModbusClass.CREQ_WriteReg requ = new ModbusClass.CREQ_WriteReg();
				ModbusClass.CANS_WriteReg ansu = new ModbusClass.CANS_WriteReg();

				requ.SetAddr(10241);
				requ.SetRegNum(81);
				device.FormatSetting(requ);
				if(!m_Modbus.WriteReg(requ,ref ansu))
				{
					throw new Exception("写入定值数据失败");
				}
				if(!WriteReg(10240,43605))
				{
					throw new Exception("应用写定值失败");
				}
				if(!WriteReg(0x000,0x0000))
				{
					throw new Exception("关闭写保护失败");
				}

			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		//修改开出装置定值
		public bool ModifyDOSetting(CDeviceDO device)
		{
			// Selector register 9, with 97 registers at 12289. The apply register 0x3000 is 12288,
			// just below the block.
			ModifyDOSettingForm frm = new ModifyDOSettingForm(device);
			if(frm.ShowDialog()!=DialogResult.OK)
				return false;

			m_Modbus.TRACE("修改开出模块定值");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x000,0xAA55))
				{
					throw new Exception("打开写保护失败");
				}

				if(!WriteReg(0x9,device.m_DONo))
				{
					throw new Exception("选择开出模块失败");
				}

				ModbusClass.CREQ_WriteReg requ = new ModbusClass.CREQ_WriteReg();
				ModbusClass.CANS_WriteReg ansu = new ModbusClass.CANS_WriteReg();

				requ.SetAddr(12289);
				requ.SetRegNum(97);
				device.FormatSetting(requ);
				if(!m_Modbus.WriteReg(requ,ref ansu))
				{
					throw new Exception("写入定值数据失败");
				}
				if(!WriteReg(0x3000,0xAA55))
				{
					throw new Exception("应用写定值失败");
				}
				if(!WriteReg(0x000,0x0000))
				{
					throw new Exception("关闭写保护失败");
				}

			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}
		//修改开出装置当前数据
		public bool ModifyDOCurrentData(CDeviceDO device)
		{
			// After the dialog, DO states are written with only the module selection and no
			// open/apply steps. modifyK 0 writes all 16 states from 12548. modifyK k from 1 to 16
			// writes one register at 12547+k, so k = 5 writes DO5State to 12552.
			FormDOCtrl frm = new FormDOCtrl(device);
			if(frm.ShowDialog()!=DialogResult.OK)
				return false;
			
			

			m_Modbus.TRACE("修改开出当前数据");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}

				if(!WriteReg(0x9,device.m_DONo))
				{
					throw new Exception("选择开出模块失败");
				}

				ModbusClass.CREQ_WriteReg requ = new ModbusClass.CREQ_WriteReg();
				ModbusClass.CANS_WriteReg ansu = new ModbusClass.CANS_WriteReg();


				// Any modifyK outside 0-16 writes nothing after the selection, and the method
				// still returns true.
				if(device.modifyK==0)
				{
					requ.SetAddr(12548);
					requ.SetRegNum(16);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO1State	);    
					requ.SetReg(seq++,(ushort)device.DO2State	);    
					requ.SetReg(seq++,(ushort)device.DO3State	);    
					requ.SetReg(seq++,(ushort)device.DO4State	);    
					requ.SetReg(seq++,(ushort)device.DO5State	);    
					requ.SetReg(seq++,(ushort)device.DO6State	);    
					requ.SetReg(seq++,(ushort)device.DO7State	);    
					requ.SetReg(seq++,(ushort)device.DO8State	);    
					requ.SetReg(seq++,(ushort)device.DO9State	);    
					requ.SetReg(seq++,(ushort)device.DO10State	);    
					requ.SetReg(seq++,(ushort)device.DO11State	);    
					requ.SetReg(seq++,(ushort)device.DO12State	);    
					requ.SetReg(seq++,(ushort)device.DO13State	);    
					requ.SetReg(seq++,(ushort)device.DO14State	);    
					requ.SetReg(seq++,(ushort)device.DO15State	);    
					requ.SetReg(seq++,(ushort)device.DO16State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==1)
				{
					requ.SetAddr(12548);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO1State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==2)
				{
					requ.SetAddr(12549);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO2State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==3)
				{
					requ.SetAddr(12550);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO3State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==4)
				{
					requ.SetAddr(12551);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO4State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==5)
				{
					requ.SetAddr(12552);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO5State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==6)
				{
					requ.SetAddr(12553);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO6State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==7)
				{
					requ.SetAddr(12554);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO7State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==8)
				{
					requ.SetAddr(12555);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO8State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==9)
				{
					requ.SetAddr(12556);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO9State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==10)
				{
					requ.SetAddr(12557);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO10State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==11)
				{
					requ.SetAddr(12558);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO11State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==12)
				{
					requ.SetAddr(12559);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO12State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==13)
				{
					requ.SetAddr(12560);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO13State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==14)
				{
					requ.SetAddr(12561);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO14State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==15)
				{
					requ.SetAddr(12562);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO15State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}
				else if(device.modifyK==16)
				{
					requ.SetAddr(12563);
					requ.SetRegNum(1);
					int seq = 0;
					requ.SetReg(seq++,(ushort)device.DO16State	);    
					if(!m_Modbus.WriteReg(requ,ref ansu))
					{
						throw new Exception("写入定值数据失败");
					}
				}

			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		//修改绝缘监察装置定值
		public bool ModifyInsulationSetting(CDeviceInsulation device)
		{
			// Selector register 10; 17 registers at 14337, applied at 14336.
			ModifyInsulationSettingForm frm = new ModifyInsulationSettingForm(device);
			if(frm.ShowDialog()!=DialogResult.OK)
				return false;

			m_Modbus.TRACE("修改绝缘监察模块定值");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x000,0xAA55))
				{
					throw new Exception("打开写保护失败");
				}

				if(!WriteReg(0xA,device.m_InsulationNo))
				{
					throw new Exception("选择绝缘监察模块失败");
				}

				ModbusClass.CREQ_WriteReg requ = new ModbusClass.CREQ_WriteReg();
				ModbusClass.CANS_WriteReg ansu = new ModbusClass.CANS_WriteReg();

				requ.SetAddr(14337);
				requ.SetRegNum(17);
				device.FormatSetting(requ);
				if(!m_Modbus.WriteReg(requ,ref ansu))
				{
					throw new Exception("写入定值数据失败");
				}
				if(!WriteReg(14336,43605))
				{
					throw new Exception("应用写定值失败");
				}
				if(!WriteReg(0x000,0x0000))
				{
					throw new Exception("关闭写保护失败");
				}

			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		//修改放电装置定值
		public bool ModifyDischargeSetting(CDeviceDischarge device)
		{
			// Selector register 11; 20 registers at 16385, applied at 16384.
			ModifyDischargeSettingForm frm = new ModifyDischargeSettingForm(device);
			if(frm.ShowDialog()!=DialogResult.OK)
				return false;

			m_Modbus.TRACE("修改放电装置定值");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x000,0xAA55))
				{
					throw new Exception("打开写保护失败");
				}

				if(!WriteReg(0xB,device.m_DisNo))
				{
					throw new Exception("选择放电装置失败");
				}

				ModbusClass.CREQ_WriteReg requ = new ModbusClass.CREQ_WriteReg();
				ModbusClass.CANS_WriteReg ansu = new ModbusClass.CANS_WriteReg();

				requ.SetAddr(16385);
				requ.SetRegNum(20);
				device.FormatSetting(requ);
				if(!m_Modbus.WriteReg(requ,ref ansu))
				{
					throw new Exception("写入定值数据失败");
				}
				if(!WriteReg(16384,43605))
				{
					throw new Exception("应用写定值失败");
				}
				if(!WriteReg(0x000,0x0000))
				{
					throw new Exception("关闭写保护失败");
				}

			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		//修改监测装置定值
		public bool ModifyStationSetting()
		{
			// Writes m_Setting back after the dialog, in two blocks inside the 0x800 protection
			// sequence. The first is 44 registers at 2054, with each offset equal to the read
			// index minus 6. The second is 24 registers at 2103. version1 is not written.
			ModifyStationSettingForm frm = new ModifyStationSettingForm(m_Setting);
			if(frm.ShowDialog()!=DialogResult.OK)
				return false;

			// The station address is set on sta before the link is opened.
			sta.SetAddress(1);
			m_Modbus.TRACE("修改监测装置定值");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x800,0xAA55))
				{
					throw new Exception("打开写保护失败");
				}

				ModbusClass.CREQ_WriteReg requ = new ModbusClass.CREQ_WriteReg();
				ModbusClass.CANS_WriteReg ansu = new ModbusClass.CANS_WriteReg();

				requ.SetAddr(2054);
				requ.SetRegNum(44);
				requ.SetReg(0,m_Setting.sta_id);
				requ.SetRegIPAddress(1,m_Setting.IPAddress);	
				requ.SetRegIPAddress(3,m_Setting.IPMask);
				requ.SetRegIPAddress(5,m_Setting.Gateway);
				requ.SetRegMacAddress(7,m_Setting.MacAddress);
				requ.SetReg(10,m_Setting.Port  );
				requ.SetReg(11,m_Setting.ModbusAddress		);
				requ.SetRegIPAddress(12,m_Setting.clientIPAddress	);
				requ.SetReg(14,m_Setting.clientport		);
				requ.SetReg(15,m_Setting.rtu_jyw			);
				requ.SetRegString(16,13,m_Setting.clientdnName		);
				requ.SetReg(29,m_Setting.intyp_ctrl		);
				requ.SetRegString(30,7,m_Setting.Station_ID_Str	);
				requ.SetReg(37,m_Setting.warning_stop_start);
				requ.SetReg(38,m_Setting.sta_type			);
				requ.SetReg(39,m_Setting.StringNum			);
				// Inverse of the read scaling. The ushort cast truncates, so a cy_time1 of 3.65 on
				// the tenths path becomes 36 rather than 37.
				if(m_Setting.version1 > 512)
					requ.SetReg(40,(ushort)(m_Setting.cy_time1/10.0));
				else
					requ.SetReg(40,(ushort)(m_Setting.cy_time1*10.0));
				
				requ.SetReg(41,(ushort)(m_Setting.cy_time2*10.0			));
				requ.SetReg(42,m_Setting.cy_time3			);
				requ.SetReg(43,m_Setting.jhcontro			);
				if(!m_Modbus.WriteReg(requ,ref ansu))
				{
					throw new Exception("写入定值数据失败");
				}

				// requ is reused for the second block. All 24 positions are set below, so nothing
				// carries over from the first block.
				requ.SetAddr(2103);
				requ.SetRegNum(24);
				requ.SetReg(0,m_Setting.com_vnem1);	
				requ.SetReg(1,m_Setting.com_inem1);
				requ.SetReg(2,m_Setting.com_sensernem1);
				requ.SetReg(3,m_Setting.com_sensertyp1);
				// Sent in thousandths, rounded: 2.25 is sent as 2250 and 2.002 (2001.99...) as 2002.
				// Values above 65.535 do not fit in the register.
				requ.SetReg(4,(ushort)Math.Round(m_Setting.jhv1*1000.0));

				requ.SetReg(5   ,m_Setting.com_vnem2			);
				requ.SetReg(6   ,m_Setting.com_inem2			);
				requ.SetReg(7   ,m_Setting.com_sensernem2		);
				requ.SetReg(8   ,m_Setting.com_sensertyp2		);
				requ.SetReg(9	,(ushort)Math.Round(m_Setting.jhv2*1000.0)				   );
				requ.SetReg(10  ,m_Setting.com_vnem3			);
				requ.SetReg(11  ,m_Setting.com_inem3			);
				requ.SetReg(12  ,m_Setting.com_sensernem3		);
				requ.SetReg(13  ,m_Setting.com_sensertyp3		);
				requ.SetReg(14  ,(ushort)Math.Round(m_Setting.jhv3*1000.0)					   );
				requ.SetReg(15  ,m_Setting.com_vnem4			);
				requ.SetReg(16  ,m_Setting.com_inem4			);
				requ.SetReg(17  ,m_Setting.com_sensernem4		);
				requ.SetReg(18  ,m_Setting.com_sensertyp4		);
				requ.SetReg(19	,(ushort)Math.Round(m_Setting.jhv4*1000.0)				   );
				requ.SetReg(20  ,m_Setting.com_senserstart1		);
				requ.SetReg(21  ,m_Setting.com_senserstart2		);
				requ.SetReg(22  ,m_Setting.com_senserstart3		);
				requ.SetReg(23  ,m_Setting.com_senserstart4		);
				if(!m_Modbus.WriteReg(requ,ref ansu))
				{
					throw new Exception("写入定值数据失败");
				}
				if(!WriteReg(0x802,0xAA55))
				{
					throw new Exception("应用写定值失败");
				}
				if(!WriteReg(0x800,0x0000))
				{
					throw new Exception("关闭写保护失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		//复位监测装置
		public bool ResetStation()
		{
			// Writes 0x55AA to 0x801 between opening 0x800 and closing it again. No apply step is
			// written.
			m_Modbus.TRACE("复位监测装置");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x800,0xAA55))
				{
					throw new Exception("打开写保护失败");
				}
				if(!WriteReg(0x801,0x55AA))
				{
					throw new Exception("复位监测装置失败");
				}
				if(!WriteReg(0x800,0x0000))
				{
					throw new Exception("关闭写保护失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}	
			m_Modbus.Close();
		
			return true;
		}

		//擦除报告
		public bool EraseReport(ushort address)
		{
			// The caller supplies the register that receives 0x55AA, inside the same open and
			// close steps. The final trace runs only on success.
			m_Modbus.TRACE("擦除报告");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!WriteReg(0x800,0xAA55))
				{
					throw new Exception("打开写保护失败");
				}
				if(!WriteReg(address,0x55AA))
				{
					throw new Exception("擦除报告失败");
				}
				if(!WriteReg(0x800,0x0000))
				{
					throw new Exception("关闭写保护失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();

			m_Modbus.TRACE("擦除报告成功！！！");
			return true;
		}

		//修改监测装置时间
		public bool ModifyStationTime()
		{
			// The clock is read once and packed with dt.Year-2000 as the high byte. The packing
			// follows the layout ReadStationTime decodes from the same three registers at 2051.
			// The request is built before the protection step opens.
			m_Modbus.TRACE("修改监测装置时间");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				ModbusClass.CREQ_WriteReg requ = new ModbusClass.CREQ_WriteReg();
				ModbusClass.CANS_WriteReg ansu = new ModbusClass.CANS_WriteReg();
				requ.SetAddr(2051);
				requ.SetRegNum(3);
				// For example, a year of 2015 with month 4 gives 15*256+4 = 3844 in register 0.
				DateTime dt = DateTime.Now;
				requ.SetReg(0, (ushort)((dt.Year-2000)*256+dt.Month));
				requ.SetReg(1, (ushort)(dt.Day*256+dt.Hour));
				requ.SetReg(2, (ushort)(dt.Minute*256+dt.Second));
				if(!WriteReg(0x800,0xAA55))
				{
					throw new Exception("打开写保护失败");
				}
				if(!m_Modbus.WriteReg(requ,ref ansu))
				{
					throw new Exception("写入时间数据失败");
				}
				if(!WriteReg(0x802,0xAA55))
				{
					throw new Exception("应用写定值失败");
				}
				if(!WriteReg(0x800,0x0000))
				{
					throw new Exception("关闭写保护失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		//读取监测装置时间
		public bool ReadStationTime(ref DateTime t)
		{
			m_Modbus.TRACE("读取监测装置时间");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				ModbusClass.CREQ_ReadReg requ = new ModbusClass.CREQ_ReadReg();
				ModbusClass.CANS_ReadReg ansu = new ModbusClass.CANS_ReadReg();
				requ.SetAddr(2051);
				requ.SetRegNum(3);
				if(!m_Modbus.ReadReg(requ,ref ansu))
				{
					throw new Exception("读取时间数据失败");
				}
				// The decoding mirrors ModifyStationTime: a register of 3844 gives year
				// 2000+3844/256 = 2015 and month 3844%256 = 4.
				ushort val = ansu.GetRegVal(0);
				int year = 2000+val/256;
				int mon = val%256;
				val = ansu.GetRegVal(1);
				int day = val/256;
				int hou = val%256;
				val = ansu.GetRegVal(2);
				int min = val/256;
				int sec = val%256;
				// Out-of-range fields, such as month 0 or day 32, make the DateTime constructor
				// throw ArgumentOutOfRangeException. The catch block handles that like a failed
				// read, and t stays unchanged.
				t = new DateTime(year,mon,day,hou,min,sec);
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();

			return true;
		}
		/// <summary>
		/// Selects the discharge device through 0xB, then writes one caller-chosen register with no
		/// open/apply steps.
		/// </summary>
		public bool WriteDischargeReg(ushort no,ushort addr,ushort val)
		{
			m_Modbus.TRACE("写放电装置寄存器");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}

				if(!WriteReg(0xB,no))
				{
					throw new Exception("选择放电装置失败");
				}
				if(!WriteReg(addr,val))
				{
					throw new Exception("写放电装置寄存器失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}

		/// <summary>
		/// Reads one caller-chosen register. ver is left unchanged if the read fails.
		/// </summary>
		public bool ReadVersion(ushort address,ref ushort ver)
		{
			m_Modbus.TRACE("读取版本号");
			try
			{
				if(!m_Modbus.Open())
				{
					throw new Exception("通讯连接失败");
				}
				if(!ReadReg(address,ref ver))
				{
					throw new Exception("读取版本号失败");
				}
			}
			catch(Exception err)
			{
				m_Modbus.TRACE(err.Message);
				m_Modbus.Close();
				return false;
			}
			m_Modbus.Close();
		
			return true;
		}
	
		/// <summary>
		/// Replaces TreeNode's own ToString, so this node's text representation is the station
		/// settings dump rather than the node label.
		/// </summary>
		public override string ToString()
		{
			return m_Setting.ToString();
		}
	}
}
