/*
 * Carries Modbus TCP frames over a socket, sharing ModbusClass's buf and m_Length. MakeFrame
 * prepends a 7-byte MBAP header to the PDU, ExchangeFrame sends it and reads the reply into the
 * same buffer, CheckFrame validates the header and PickFrame copies the PDU from offset 7. Open
 * must connect first; ExchangeFrame returns 0 if the socket is not connected.
 */
using System;
using System.Net.Sockets;
using System.Net;

namespace ModbusLinker
{
    //Modbus设备处理类
    class TcpModbus:ModbusClass
    {
        string IP;
        int Port;
        Socket socket = null;
		
		public TcpModbus(MainForm frm,string ip,int port,int TCP_Addr_in):base (frm)
		{
			Port = port;
			IP = ip;
			TCP_Addr = (byte)TCP_Addr_in;
			// The unit id is the given number shifted into the high nibble with 1 in the low one:
			// 3 gives 0x31; the byte cast drops higher bits, so 16 gives 0x01.
			Address = (byte)((TCP_Addr_in << 4) | 1);
		}

		/// <summary>
		/// 校验收到的帧是否正确
		/// </summary>
		/// <param name="code">功能码</param>
		/// <returns>帧格式正确返回1，否则返回0</returns>
		 public override bool CheckFrame(byte code)
        {
            // Compares only the low length byte with the count of bytes after it, then checks the
            // unit id and function code.
            if (buf[5] != m_Length - 6) return false;
            if (buf[6] != Address) return false;
            if (buf[7] != code) return false;
            return true;

        }
		
        public override void MakeFrame(CPDU pdu)
        {
            byte size = (byte)pdu.GetLength();
            // MBAP header: transaction id 0x000A, protocol id 0, then a two-byte length counting
            // the unit id plus the PDU; a 5-byte PDU sets buf[5] to 6 and m_Length to 12.
            buf[0] = 0;
            buf[1] = 10;
            buf[2] = 0;
            buf[3] = 0;
            buf[4] = 0;
            buf[5] = (byte)(size + 1); /* number of bytes to follow ( slave addr + pdu) */
            buf[6] = Address; /* Unit id, multi drop/ddc numbers */

            for (int i = 0; i < size; i++) buf[i + 7] = pdu.buf[i];
            m_Length = size + 7;
        }

        public override void PickFrame(CPDU pdu)
        {
            // Copies 256 bytes regardless of m_Length, so buf must hold at least 263 bytes.
            for (int i = 0; i < 256; i++)
                pdu.buf[i] = buf[i + 7];
        }

        //打开通讯设备
        public override bool Open()
        {
            try
            {
                IPAddress address = IPAddress.Parse(IP);
                IPEndPoint remoteEP = new IPEndPoint(address, Port);

                socket = new Socket(remoteEP.AddressFamily,SocketType.Stream, ProtocolType.Tcp);

                TRACE("connect ...");

                socket.Connect(remoteEP);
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
                // A null socket, from calling Close before Open, throws inside the try and is only
                // logged.
                socket.Close();
                TRACE("closed");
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
                if (socket.Connected)
                {
                    TRACE("send ...");
					
                    socket.Send(buf, m_Length, SocketFlags.None);
					
                    WriteRecord(buf, m_Length, true);

                    TRACE("recvive ...");
					
                    // Receives until the MBAP header and the count of bytes its length field
                    // gives have arrived, so a reply split across TCP segments is read whole; 0
                    // means the peer closed.
                    m_Length = 0;
                    int n;
                    do
                    {
                        // A header length of 6 in buf[4..5] means the loop stops once 12 bytes are
                        // in.
                        n = socket.Receive(buf, m_Length, buf.Length - m_Length, SocketFlags.None);
                        m_Length += n;
                    } while (n > 0 && (m_Length < 6 || m_Length < 6 + (buf[4] << 8 | buf[5])));
					
                }
                else
                {
                    TRACE("没有与服务器建立连接！");
                    return 0;
                }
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
                TRACE(err.Message);
                return 0;
            }
            return m_Length;
        }
    }
}
