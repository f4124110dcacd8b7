/*
 * Carries Modbus RTU frames over a serial port, on top of ModbusClass's shared buf and m_Length.
 * MakeFrame wraps a PDU with the device address and a CRC-16, and ExchangeFrame writes the frame
 * and reads the reply back into the same buffer. CheckFrame then validates the reply and PickFrame
 * copies the PDU out. Open must succeed before ExchangeFrame, which returns 0 when the port is not
 * open.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace ModbusLinker
{
    //Modbus设备处理类
    class SerialModbus : ModbusClass
    {
        string PortName; //通讯端口地址
        int Baudrate; //通讯波特率
        SerialPort serialPort1;
		
		public SerialModbus(MainForm frm,string portname,byte address,int baudrate):base(frm)
		{
			PortName=portname;
			Address=address;
			Baudrate=baudrate;
		}
		
        //CRC校验算法
        ushort calccrc(byte crcbuf, ushort crc)
        {
            byte i;
            UInt16 uCrc;

            // Folds one byte into the running CRC: XOR it into the low byte, then make eight
            // shift-right steps, XORing 0xA001 after each step that shifted out a 1; this is the
            // reflected form of the Modbus CRC-16.
            uCrc = (UInt16)(crc ^ crcbuf);
            for (i = 0; i < 8; i++)
            {
                byte odd = (byte)(uCrc & 0x0001);
                uCrc >>= 1;
                uCrc &= 0x7fff;
                if (odd == 1) uCrc ^= 0xa001;
                uCrc &= 0xffff;
            }
            return uCrc;
        }

        //CRC校验
        ushort CRC_16(byte[] buf, int len)
        {
            int k = 0;
            // Starts from 0xFFFF as Modbus RTU requires; an empty range returns 0xFFFF.
            ushort crc = 0xFFFF;
            for (k = 0; k < len; k++)
            {
                crc = calccrc(buf[k], crc);
            }
            return crc;
        }

		/// <summary>
		/// 校验收到的帧是否正确
		/// </summary>
		/// <param name="code">功能码</param>
		/// <returns>帧格式正确返回true，否则返回false</returns>
		public override bool CheckFrame(byte code)
        {
            if (buf[0] != Address) return false;
            if (buf[1] != code) return false;
            // The CRC covers every byte but the last two, which hold it low byte first.
            ushort crc = CRC_16(buf, m_Length - 2);
            if (buf[m_Length - 2] != LOBYTE(crc)) return false;
            if (buf[m_Length - 1] != HIBYTE(crc)) return false;
            return true;

        }
		
 		public override void MakeFrame(CPDU pdu)
        {
            byte size = (byte)pdu.GetLength();

            /* Modbus ID */
            buf[0] = Address;

            int i;
            for (i = 0; i < size; i++) buf[i + 1] = pdu.buf[i];

            // The CRC covers the address and the PDU, size + 1 bytes; a 5-byte PDU gives an 8-byte
            // frame with the CRC in buf[6] and buf[7].
            ushort crc = CRC_16(buf, size + 1);
            buf[size + 1] = LOBYTE(crc); /* CRC */
            buf[size + 2] = HIBYTE(crc);

            m_Length = size + 3;
        }

        public override void PickFrame(CPDU pdu)
        {
			// Copies a fixed 256 bytes after the address byte whatever m_Length is, so buf must
			// hold at least 257 bytes and pdu.buf at least 256.
			for (int i = 0; i < 256; i++)
                pdu.buf[i] = buf[i + 1];
        }
		

        //打开通讯设备
        public override bool Open()
        {
            try
            {
                serialPort1 = new SerialPort();
                serialPort1.PortName = PortName; //通讯端口名
                serialPort1.BaudRate = Baudrate; //波特率

                serialPort1.Open();
                // Waits four seconds after opening, then empties both buffers and reads off
                // anything still pending, so bytes received during the wait are not taken as part
                // of the first reply.
                Thread.Sleep(4000);
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
                while (serialPort1.BytesToRead > 0)
                {
                    serialPort1.ReadByte();
                }

            }
            catch (Exception err)
            {
                TRACE(err.Message);
                return false;
            }
            return true;
        }

        //关闭通讯设备
        public override void Close()
        {
            try
            {
                if (serialPort1.IsOpen)  serialPort1.Close();
            }
            catch (Exception err)
            {
                TRACE(err.Message);
            }
        }

		//口发送一帧数据并接收一帧应答
		//要求：1.收到帧正确后将应答帧存储在buf[]中，参数m_Length存储帧长度；
		//2.收到帧错误时，要求缓冲区仍保存刚收到的数据，利于调试；
        public override int ExchangeFrame()
        {
            try
            {
                if (serialPort1.IsOpen)
                {
                    TRACE("send ...");
                    serialPort1.Write(buf, 0, m_Length);
					
                    WriteRecord(buf, m_Length, true);

                    TRACE("recvive ...");
					
                    m_Length = 0;
                    // Polls every 50 ms for up to about 3000 ms; on timeout the partial reply
                    // stays in buf and m_Length, and that length is returned.
                    int tks = Environment.TickCount;
                    for (; ; )
                    {
                        if(Environment.TickCount - tks > 3000)
                        {
                            break;
                        }
                        
                        int bnum = serialPort1.BytesToRead;
                        if (bnum > 0)
                        {
                            // Read may return fewer bytes than requested; m_Length advances by what
                            // it read.
                            m_Length += serialPort1.Read(buf, m_Length, bnum);
                        }
                        Thread.Sleep(50);
                        // Stops once the expected length for the function code in buf[1] has
                        // arrived. A 0x03 reply is address, code, byte count, data and two CRC
                        // bytes, so a count of 4 needs 9 bytes. A 0x10 reply is fixed at 8, and
                        // anything else, such as an exception reply, is taken as 5.
                        if (m_Length >= 3)
                        {
                            if (buf[1] == 0x03)
                            {
                                if (m_Length >= (buf[2] + 5))
                                {
                                    break;
                                }
                            }
                            else if(buf[1] == 0x10)
                            {
                                if(m_Length >= 8)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                if(m_Length >= 5)
                                {
                                    break;
                                }
                            }
                        }
                        
                    }
                }
                else
                {
                    TRACE("串口没有打开！");
                    return 0;
                }
                // Logs the received bytes only when some arrived; zero means no reply within the
                // timeout.
                if (m_Length > 0)
                {
                    TRACE("接收到"+m_Length+"字节");
                    WriteRecord(buf, m_Length, false);
                }
                else
                {
                    TRACE("设备无应答！");
                }
            }
            catch (Exception err)
            {
                // Any exception, including a call made before Open has created the port, is logged
                // and reported as 0 bytes.
                TRACE(err.Message);
                return 0;
            }
            return m_Length;
        }
    }
}
