// Stand-in for outside code CDeviceDI calls: the native ModbusLinkLib serial driver (OpenDevice,
// CloseDevice, BGet_DI_One), done here as Modbus RTU over SerialPort, and the Windows kernel32
// profile-string calls (GetPrivateProfileString, WritePrivateProfileString), done with IniParser.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using IniParser;
using IniParser.Model;

namespace ModbusLinker
{
    public static class ModbusLinkLibDecl
    {
        // Handle N is entry N-1; a closed entry keeps its place, so handles are never reused.
        private static readonly List<SerialPort> s_Ports = new List<SerialPort>();
        private static readonly List<int> s_Addresses = new List<int>();

        public static int GetPrivateProfileString(string section, string key, string def, byte[] retVal, int size, string filePath)
        {
            string value = def;
            if (File.Exists(filePath))
            {
                KeyDataCollection keys = new FileIniDataParser().ReadFile(filePath, Encoding.Default).Sections[section];
                if (keys != null && keys.ContainsKey(key))
                    value = keys[key];
            }
            byte[] bytes = Encoding.Default.GetBytes(value);
            int n = Math.Min(bytes.Length, size - 1);
            Array.Copy(bytes, retVal, n);
            retVal[n] = 0;
            return n;
        }

        public static int WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            try
            {
                FileIniDataParser parser = new FileIniDataParser();
                IniData data = File.Exists(filePath) ? parser.ReadFile(filePath, Encoding.Default) : new IniData();
                data.Sections.AddSection(section);
                data[section][key] = val;
                parser.WriteFile(filePath, data, Encoding.Default);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        // parity 0/1/2 = none/odd/even; dataBits code 0 = 8 bits, 1 = 7 bits; stopBits 1 or 2; timeout in ms.
        public static int OpenDevice(int port, int address, int baud, int parity, int dataBits, int stopBits, int timeout, int reset, out IntPtr handle)
        {
            handle = IntPtr.Zero;
            SerialPort sp = new SerialPort("COM" + port, baud, (Parity)parity, 8 - dataBits, (StopBits)stopBits);
            sp.ReadTimeout = timeout;
            sp.WriteTimeout = timeout;
            try
            {
                sp.Open();
            }
            catch (Exception)
            {
                return 1;
            }
            s_Ports.Add(sp);
            s_Addresses.Add(address);
            handle = (IntPtr)s_Ports.Count;
            return 0;
        }

        public static int CloseDevice(IntPtr handle)
        {
            s_Ports[(int)handle - 1].Close();
            return 0;
        }

        // Reads discrete input `channel` (function 0x02, one input); returns 0 and sets value to 0 or 1.
        public static int BGet_DI_One(IntPtr handle, ref int value, int channel)
        {
            try
            {
                SerialPort sp = s_Ports[(int)handle - 1];
                byte addr = (byte)s_Addresses[(int)handle - 1];
                byte[] req = { addr, 0x02, (byte)(channel >> 8), (byte)channel, 0, 1, 0, 0 };
                ushort crc = Crc(req, 6);
                req[6] = (byte)crc;
                req[7] = (byte)(crc >> 8);
                sp.DiscardInBuffer();
                sp.Write(req, 0, req.Length);
                // A normal reply is 6 bytes; an exception reply (function 0x82) is 5.
                byte[] resp = new byte[6];
                int len = 0, want = 5;
                while (len < want)
                {
                    len += sp.Read(resp, len, want - len);
                    if (len >= 2 && resp[1] == 0x02)
                        want = 6;
                }
                if (want != 6 || resp[0] != addr || resp[2] != 1 || Crc(resp, 6) != 0)
                    return 2;
                value = resp[3] & 1;
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        // CRC-16/Modbus; over a whole frame including its CRC it gives 0.
        private static ushort Crc(byte[] buf, int len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= buf[i];
                for (int b = 0; b < 8; b++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }
    }
}
