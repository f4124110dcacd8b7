/*
 * Tests the Modbus layer without a device. TcpModbus and SerialModbus are subclassed so
 * ExchangeFrame records the outgoing request and swaps in a canned reply. The tests then check
 * exact request bytes, reply validation, register decoding and write packing. Other tests pass
 * text to the Ui constructor and check packed-time validation, chunked cell reads and history
 * wrapping. One TCP test runs a loopback listener on a thread that delivers a reply in two
 * segments.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using static ModbusLinker.ModbusClass;

namespace ModbusLinker.Tests
{
    // The rules the jobs rest on: frames, register values, packed times, chunked and ring reads.
    public class RuleTests
    {
        // The links with the wire replaced by a canned reply.
        class Tcp : TcpModbus
        {
            public byte[] Sent, Reply;
            public Tcp() : base(new MainForm(), "127.0.0.1", 1, 2) { }
            /// <summary>
            /// Records the first m_Length bytes of buf as the request, then overwrites buf with
            /// Reply and sets m_Length to its length. Reply must be set before each call and must
            /// fit in buf.
            /// </summary>
            public override int ExchangeFrame()
            {
                Sent = buf.Take(m_Length).ToArray();
                Reply.CopyTo(buf, 0);
                return m_Length = Reply.Length;
            }
        }

        /// <summary>
        /// Same override for the RTU link, whose replies carry a CRC that ReadReg checks.
        /// </summary>
        class Rtu : SerialModbus
        {
            public byte[] Sent, Reply;
            public Rtu() : base(new MainForm(), "COM1", 1, 9600) { }
            public override int ExchangeFrame()
            {
                Sent = buf.Take(m_Length).ToArray();
                Reply.CopyTo(buf, 0);
                return m_Length = Reply.Length;
            }
        }

        /// <summary>
        /// Parses space-separated hex pairs; for example, "21 83" gives 0x21, 0x83.
        /// </summary>
        static byte[] Bytes(string hex)
        {
            return hex.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray();
        }

        /// <summary>
        /// Register i goes to buf[2 + 2i], high byte first; for example, 0xC0A8 puts 0xC0 at buf[2
        /// + 2i] and 0xA8 after it.
        /// </summary>
        static CANS_ReadReg Regs(params int[] values)
        {
            var ans = new CANS_ReadReg();
            for (int i = 0; i < values.Length; i++)
            {
                ans.buf[2 + 2 * i] = (byte)(values[i] >> 8);
                ans.buf[3 + 2 * i] = (byte)values[i];
            }
            return ans;
        }

        [Fact]
        public void TcpFramesCarryTheUnitIdAndRejectExceptionsAndOtherUnits()
        {
            var link = new Tcp();
            var req = new CREQ_ReadReg();
            req.SetAddr(0x0800);
            req.SetRegNum(2);
            var ans = new CANS_ReadReg();
            // Transaction 000A, protocol 0, length 7 (unit, function, count byte and four data
            // bytes), unit 0x21, function 3, then data FF FF 00 41.
            link.Reply = Bytes("00 0A 00 00 00 07 21 03 04 FF FF 00 41");
            Assert.True(link.ReadReg(req, ref ans));
            // The request is expected with the same transaction 000A, length 6, and a read of 2
            // registers from 0x0800.
            Assert.Equal(Bytes("00 0A 00 00 00 06 21 03 08 00 00 02"), link.Sent);
            // FF FF reads as -1 when the second argument is 0, and as 65535 when it is 1.
            Assert.Equal(-1, ans.GetRegFloatVal(0, 0));
            Assert.Equal(65535, ans.GetRegFloatVal(0, 1));
            Assert.Equal(0x41, ans.GetRegVal(1));
            // Function 0x83 is the exception form of 3, so the read fails. The next reply fails
            // because its unit 0x22 differs from the 0x21 sent.
            link.Reply = Bytes("00 0A 00 00 00 03 21 83 02");
            Assert.False(link.ReadReg(req, ref ans));
            link.Reply = Bytes("00 0A 00 00 00 07 22 03 04 FF FF 00 41");
            Assert.False(link.ReadReg(req, ref ans));
            // After SetAddress(3), the unit byte at offset 6, just after the six header bytes,
            // must be 0x23. The read itself fails on the unit mismatch, so its result is ignored.
            link.SetAddress(3);
            link.ReadReg(req, ref ans);
            Assert.Equal(0x23, link.Sent[6]);
            // a reply split across two segments is read whole
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Reads the 12-byte request, sends the header and unit byte, pauses 200 ms and sends
            // the rest. It then blocks on a second Receive, so the socket stays open until the
            // client closes it.
            var station = new Thread(() =>
            {
                using (var peer = listener.AcceptSocket())
                {
                    peer.Receive(new byte[12]);
                    peer.Send(Bytes("00 0A 00 00 00 07 21"));
                    Thread.Sleep(200);
                    peer.Send(Bytes("03 04 FF FF 00 41"));
                    peer.Receive(new byte[12]);
                }
            });
            station.Start();
            // The listener was bound to port 0, so the system picks a free port, read back from
            // LocalEndpoint.
            var real = new TcpModbus(new MainForm(), "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, 2);
            Assert.True(real.Open());
            Assert.True(real.ReadReg(req, ref ans));
            Assert.Equal(0x41, ans.GetRegVal(1));
            real.Close();
            station.Join();
            listener.Stop();
        }

        [Fact]
        public void RtuFramesCarryACrcAndRejectBadOnes()
        {
            var link = new Rtu();
            var req = new CREQ_ReadReg();
            req.SetAddr(0);
            req.SetRegNum(1);
            var ans = new CANS_ReadReg();
            // 01 03 02 00 2A with CRC 39 9B is valid and gives 0x2A = 42. The request is expected
            // to end in CRC 84 0A, low byte first.
            link.Reply = Bytes("01 03 02 00 2A 39 9B");
            Assert.True(link.ReadReg(req, ref ans));
            Assert.Equal(Bytes("01 03 00 00 00 01 84 0A"), link.Sent);
            Assert.Equal(42, ans.GetRegVal(0));
            // Changing 2A to 2B while keeping the old CRC must fail the CRC check.
            link.Reply = Bytes("01 03 02 00 2B 39 9B");
            Assert.False(link.ReadReg(req, ref ans));
            // An exception reply (function 0x83) and a reply from unit 2 instead of 1 are both
            // rejected.
            link.Reply = Bytes("01 83 02 C0 F1");
            Assert.False(link.ReadReg(req, ref ans));
            link.Reply = Bytes("02 03 02 00 2A 39 9B");
            Assert.False(link.ReadReg(req, ref ans));
            // a port never opened gives no reply, not the request back
            Assert.False(new SerialModbus(new MainForm(), "COM1", 1, 9600).ReadReg(req, ref ans));
        }

        [Fact]
        public void WriteFramesPackStringsAndAddresses()
        {
            var link = new Tcp();
            var req = new CREQ_WriteReg();
            req.SetAddr(100);
            // Nine registers from address 100 (0x64). "ab" in three gives 0061 0062 0000, "xyz" in
            // two keeps only 0078 0079, and null in one gives 0000. The address fills registers 6
            // and 7 as C0A8 0102.
            req.SetRegNum(9);
            req.SetRegString(0, 3, "ab");
            req.SetRegString(3, 2, "xyz");
            req.SetRegString(5, 1, null);
            req.SetRegIPAddress(6, new byte[] { 192, 168, 1, 2 });
            var ans = new CANS_WriteReg();
            link.Reply = Bytes("00 0A 00 00 00 06 21 10 00 64 00 09");
            Assert.True(link.WriteReg(req, ref ans));
            // Length 0x19 = 25 covers unit, function, address, count, byte count 0x12 (18 = 9 × 2)
            // and data, so 6 + 25 = 31 bytes are sent. Only 29 are compared, because register 8
            // was never set.
            Assert.Equal(Bytes("00 0A 00 00 00 19 21 10 00 64 00 09 12 00 61 00 62 00 00 00 78 00 79 00 00 C0 A8 01 02"), link.Sent.Take(29));
            Assert.Equal(31, link.Sent.Length);
        }

        [Fact]
        public void RegisterStringsAndAddresses()
        {
            // One character per register, stopping at a zero, so four registers from 0 give "AB"
            // and one gives "A". Registers 4–5 give the IP bytes high first, and 6–8 the six MAC
            // bytes.
            var ans = Regs('A', 'B', 0, 'C', 0xC0A8, 0x0102, 0x001A, 0x2B3C, 0x4D5E);
            Assert.Equal("AB", ans.GetRegStringVal(0, 4));
            Assert.Equal("A", ans.GetRegStringVal(0, 1));
            Assert.Equal(new byte[] { 192, 168, 1, 2 }, ans.GetIpAddress(4));
            Assert.Equal(new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E }, ans.GetMacAddress(6));
        }

        [Fact]
        public void InvalidPackedTimesThrowButTheCurrentVoltageTimeFallsBack()
        {
            // Both packed times must raise ArgumentOutOfRangeException. InitGeneral_voltimeNow,
            // given the same words as the first, yields the fallback time in the assertion instead
            // of throwing.
            Assert.Throws<ArgumentOutOfRangeException>(() => new CRecordUps().Init(Regs(0x1800, 0x0101, 0)));
            Assert.Throws<ArgumentOutOfRangeException>(() => new CWarning().InitStringWarn(Regs(0x1805, 0x1818, 0)));
            var record = new CRecordString(0);
            record.InitGeneral_voltimeNow(Regs(0x1800, 0x0101, 0));
            Assert.Contains("时间:" + new DateTime(2000, 1, 1), record.ToString());
        }

        static string Cells(int n)
        {
            // The line after 3 lists values 2001 to 2000+n, and cell k should show (2000+k)/1000
            // to four places; for example, k = 150 gives 2.1500.
            return "2093 1\n0x76C " + n + "\n3 " + string.Join(" ", Enumerable.Range(1, n).Select(k => 2000 + k));
        }

        [Fact]
        public void CellsAreReadInChunksOfAHundred()
        {
            // 150 cells need a second chunk of 50 and 250 cells a third. Cells 100 and 101 sit on
            // the first boundary, and n is the last cell.
            foreach (int n in new[] { 150, 250 })
                using (var ui = new Ui(Cells(n)))
                {
                    ui.Connect();
                    ui.Run("电池组1", "电池组", "当前数据");
                    string info = ui.Show("电池组1：当前数据");
                    Assert.Contains("电池数:" + n, info);
                    foreach (int k in new[] { 100, 101, 150, n })
                        Assert.Contains(k + ":    \t" + ((2000 + k) / 1000.0).ToString("F4"), info);
                }
        }

        [Fact]
        public void HistoryRingsWrapToTheirTops()
        {
            using (var ui = new Ui("2093 1\n0x76C 1\n0xC00 0xC02 2\n0xC02 0x1805 0x1008 0 66 3 0 250 2214\n0x2797 0x1805 0x0F08 0 66 3 0 248 2213\n" +
                "0x5378 0x537A\n0x537A 0x1805 0x1008 0 250\n0x640C 0x1805 0x0F08 0 247\n" +
                "0x36DC 0x36DE\n0x36DE 0x1805 0x1009 0 66 3 0 250 510\n0x440F 0x1805 0x0F09 0 66 3 0 248 505"))
            {
                ui.Connect();
                ui.Run("电池组1", "电池组", "历史数据");
                Assert.Contains("001:    \t2.214   \t25.000   \t0.510", ui.Show("电池组1：历史记录1"));
                // The second record's values appear only on the lines for 0x2797, 0x640C and
                // 0x440F: 2213, 247 (shown as 24.700, not the 248 beside 2213) and 505. So each
                // second read must come from those higher addresses.
                Assert.Contains("001:    \t2.213   \t24.700   \t0.505", ui.Show("电池组1：历史记录2"));
            }
        }
    }
}
