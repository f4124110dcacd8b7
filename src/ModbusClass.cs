/*
 * Reads and writes Modbus holding registers by building a request PDU and passing it through four
 * virtual steps in a fixed order: MakeFrame, ExchangeFrame, CheckFrame and PickFrame. In this base
 * class those steps do nothing or report failure, so ReadReg and WriteReg return false unless a
 * derived class overrides them. The nested PDU classes keep the function code in buf[0] and then
 * store each register big-endian, high byte first. The unit address is held in static fields
 * shared by every instance, and all logging goes through the form's Log method.
 */
using System;

namespace ModbusLinker
{
    //Modbus通讯基类：组帧、收发、校验由TcpModbus/SerialModbus重写
    public class ModbusClass
    {
        protected MainForm m_Form;
        /// <summary>
        /// Unit id sent by every link; static so that SetAddress on any instance steers them all.
        /// </summary>
        public static byte Address;
        public static byte TCP_Addr;
        protected byte[] buf = new byte[512];
        protected int m_Length;

        public ModbusClass(MainForm frm)
        {
            m_Form = frm;
            // Because TCP_Addr is static, creating any instance resets the high nibble for every
            // link back to zero.
            TCP_Addr = 0;
        }

        public void SetAddress(byte a)
        {
            // TCP_Addr goes into the high nibble and a is ORed in below it: TCP_Addr 1 with a = 5
            // gives 0x15. If a is above 15, its upper bits merge with TCP_Addr.
            Address = (byte)((TCP_Addr << 4) | a);
        }

        public static byte LOBYTE(ushort val)
        {
            return (byte)(val & 0xFF);
        }

        public static byte HIBYTE(ushort val)
        {
            return (byte)(val >> 8);
        }

        public virtual bool Open()
        {
            return false;
        }

        public virtual void Close()
        {
        }

        public virtual int ExchangeFrame()
        {
            return 0;
        }

        public virtual void MakeFrame(CPDU pdu)
        {
        }

        public virtual void PickFrame(CPDU pdu)
        {
        }

        public virtual bool CheckFrame(byte code)
        {
            return false;
        }

        //读保持寄存器(功能码0x03)
        public bool ReadReg(CREQ_ReadReg req, ref CANS_ReadReg ans)
        {
            // ans is a reference type, so PickFrame fills the caller's object in place and the ref
            // is never reassigned.
            return Exchange(req, ans, 0x03);
        }

        //写多个寄存器(功能码0x10)
        public bool WriteReg(CREQ_WriteReg req, ref CANS_WriteReg ans)
        {
            return Exchange(req, ans, 0x10);
        }

        private bool Exchange(CPDU req, CPDU ans, byte code)
        {
            // The steps must run in this order. Without a successful ExchangeFrame there is no
            // reply to check, and CheckFrame must pass before PickFrame copies the reply into ans.
            MakeFrame(req);
            // A zero or negative result returns false without logging anything here.
            if (ExchangeFrame() <= 0)
                return false;
            if (!CheckFrame(code))
            {
                TRACE("应答帧错误！");
                return false;
            }
            PickFrame(ans);
            return true;
        }

        public void TRACE(string text)
        {
            m_Form.Log(text);
        }

        //以十六进制记录收发的帧
        public void WriteRecord(byte[] buf, int len, bool send)
        {
            // Writes the first len bytes as hex pairs separated by spaces, for example "01 03",
            // after a send or receive label.
            m_Form.Log((send ? "发送:" : "接收:") + BitConverter.ToString(buf, 0, len).Replace("-", " "));
        }

        //协议数据单元
        public class CPDU
        {
            public byte[] buf = new byte[512];
            protected int m_Len;

            public int GetLength()
            {
                return m_Len;
            }
        }

        //读寄存器请求：03 地址 数量，共5字节
        public class CREQ_ReadReg : CPDU
        {
            public CREQ_ReadReg()
            {
                buf[0] = 0x03;
                // The 5 bytes are the function code, the start address and the register count,
                // each 16-bit value high byte first.
                m_Len = 5;
            }

            public void SetAddr(ushort addr)
            {
                buf[1] = HIBYTE(addr);
                buf[2] = LOBYTE(addr);
            }

            public void SetRegNum(ushort num)
            {
                buf[3] = HIBYTE(num);
                buf[4] = LOBYTE(num);
            }
        }

        //读寄存器应答：03 字节数 数据
        public class CANS_ReadReg : CPDU
        {
            public ushort GetRegVal(int i)
            {
                // The reply holds the function code in buf[0] and the byte count in buf[1], so
                // register i starts at byte 2+2i. For example, 0x01 then 0x2C gives 300.
                return (ushort)((buf[2 + 2 * i] << 8) | buf[3 + 2 * i]);
            }

            //flag为0按有符号数读取，为1按无符号数读取
            public double GetRegFloatVal(int i, int flag)
            {
                if (flag == 0)
                    return (short)GetRegVal(i);
                return GetRegVal(i);
            }

            //每个寄存器一个字符，遇0或读满n个结束
            public string GetRegStringVal(int i, int n)
            {
                string str = "";
                for (int k = 0; k < n; k++)
                {
                    ushort val = GetRegVal(i + k);
                    if (val == 0)
                        break;
                    str += (char)val;
                }
                return str;
            }

            public byte[] GetIpAddress(int i)
            {
                // GetBytes copies consecutive raw bytes rather than one byte per register, so 4
                // bytes span two registers and 6 bytes span three.
                return GetBytes(i, 4);
            }

            public byte[] GetMacAddress(int i)
            {
                return GetBytes(i, 6);
            }

            private byte[] GetBytes(int i, int n)
            {
                byte[] bytes = new byte[n];
                for (int k = 0; k < n; k++)
                    bytes[k] = buf[2 + 2 * i + k];
                return bytes;
            }
        }

        //写多个寄存器请求：10 地址 数量 字节数 数据
        public class CREQ_WriteReg : CPDU
        {
            public CREQ_WriteReg()
            {
                buf[0] = 0x10;
                // Until SetRegNum runs, the length covers only the 6 header bytes (code, address,
                // count and byte count) and no data.
                m_Len = 6;
            }

            public void SetAddr(ushort addr)
            {
                buf[1] = HIBYTE(addr);
                buf[2] = LOBYTE(addr);
            }

            public void SetRegNum(ushort num)
            {
                buf[3] = HIBYTE(num);
                buf[4] = LOBYTE(num);
                // For num = 3, the byte count is 6 and m_Len becomes 12.
                buf[5] = (byte)(num * 2);
                m_Len = 6 + num * 2;
            }

            public void SetReg(int i, ushort val)
            {
                buf[6 + 2 * i] = HIBYTE(val);
                buf[7 + 2 * i] = LOBYTE(val);
            }

            //每个寄存器一个字符，不足n个补0，超出截断
            public void SetRegString(int i, int n, string s)
            {
                for (int k = 0; k < n; k++)
                    SetReg(i + k, (ushort)(s != null && k < s.Length ? s[k] : 0));
            }

            public void SetRegIPAddress(int i, byte[] ip)
            {
                SetBytes(i, ip, 4);
            }

            public void SetRegMacAddress(int i, byte[] mac)
            {
                SetBytes(i, mac, 6);
            }

            private void SetBytes(int i, byte[] bytes, int n)
            {
                for (int k = 0; k < n; k++)
                    buf[6 + 2 * i + k] = bytes[k];
            }
        }

        //写多个寄存器应答
        public class CANS_WriteReg : CPDU
        {
        }
    }
}
