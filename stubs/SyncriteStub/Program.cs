// Stand-in for the Syncrite motor-start recorder, not the real device: it serves one end of a socat
// pseudo-terminal pair and answers NordaLia's requests from its own state (config, counters, status,
// lock, clock, flash pages made from its config, wireless rate and live stream), so that every job of
// the program can run without the hardware. Arguments: the port path and the device password.
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace NordaLia.Stub
{
    class SyncriteStub
    {
        const int PAGE_BYTES = 1056;
        const int PTS_PER_PAGE = PAGE_BYTES / 4;
        const int PTS_PER_AVG_PAGE = PAGE_BYTES / 8;

        static FileStream port_in;
        static FileStream port_out;
        static readonly object write_lock = new object();
        static string password;
        static byte[] config = new byte[20];
        static ushort[] counters = { 1200, 35, 42, 7, 3, 1, 0 };
        static byte[] status = { 0, 3, 0, 0x12, 0, 1, 0, 2, 0, 8 };
        static bool locked = true;
        static bool erased = false;
        static bool streaming = false;
        static byte wl_rate = (byte)enumSamplingRate.RATE_750_sps;

        static void Main(string[] args)
        {
            password = args[1];
            ushort[] start_config = { 0x0A | ((int)enumSlipZeroTime.SPECIAL_3_SEC << 5), 0, 7, 8, 11, 2, 1000, (ushort)enumSamplingRate.RATE_6000_sps,
                (ushort)enumLongPeriod.RATE_1_SEC, (ushort)ENUM_SYNC_TYPE.SYNC_TYPE_VOLTAGE };
            config = ToBytes(start_config);

            port_in = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            port_out = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(StreamData) { IsBackground = true }.Start();
            while (true)
            {
                byte[] head = Read(6);
                byte[] data = Read((head[2] << 8) | head[3]);
                if (Checksum(head, data) == ((head[4] << 8) | head[5]))
                    Answer(head[0], (PC_CMD)head[1], data);
            }
        }

        static byte[] Read(int count)
        {
            byte[] buffer = new byte[count];
            for (int got = 0; got < count; )
            {
                int n = port_in.Read(buffer, got, count - got);
                if (n <= 0)
                    Environment.Exit(0);
                got += n;
            }
            return buffer;
        }

        static int Checksum(byte[] head, byte[] data)
        {
            int sum = head[0] + head[1] + head[2] + head[3];
            foreach (byte b in data)
                sum += b;
            return sum & 0xFFFF;
        }

        static void Send(byte sync, PC_CMD cmd, params byte[] data)
        {
            byte[] head = { sync, (byte)cmd, (byte)(data.Length >> 8), (byte)data.Length, 0, 0 };
            int sum = Checksum(head, data);
            head[4] = (byte)(sum >> 8);
            head[5] = (byte)sum;
            lock (write_lock)
            {
                port_out.Write(head, 0, head.Length);
                port_out.Write(data, 0, data.Length);
                port_out.Flush();
            }
        }

        static void Answer(byte sync, PC_CMD cmd, byte[] data)
        {
            if (locked && (cmd == PC_CMD.PC_SET_CONFIG || cmd == PC_CMD.PC_ERASE_FLASH
                || cmd == PC_CMD.PC_CLEAR_COUNTERS || cmd == PC_CMD.PC_CLEAR_STATUS))
            {
                Send(sync, PC_CMD.SYNC_LOCKED_STATUS, 1);
                return;
            }
            switch (cmd)
            {
                case PC_CMD.PC_SET_CONFIG:
                    config = data;
                    goto case PC_CMD.PC_GET_CONFIG;
                case PC_CMD.PC_GET_CONFIG:
                    Send(sync, PC_CMD.SYNC_SEND_CONFIG, config);
                    break;
                case PC_CMD.PC_ERASE_FLASH:
                    if (data[0] == 0xAB && data[1] == 0xCD)
                    {
                        erased = true;
                        Thread.Sleep(3000);
                        Send(sync, PC_CMD.SYNC_ACK_ERASE_FLASH);
                    }
                    break;
                case PC_CMD.PC_CLEAR_COUNTERS:
                    Array.Clear(counters, 0, counters.Length);
                    goto case PC_CMD.PC_GET_COUNTERS;
                case PC_CMD.PC_GET_COUNTERS:
                    Send(sync, PC_CMD.SYNC_SEND_COUNTERS, ToBytes(counters));
                    break;
                case PC_CMD.PC_CLEAR_STATUS:
                    Array.Clear(status, 0, 4);
                    goto case PC_CMD.PC_GET_DEV_STATUS;
                case PC_CMD.PC_GET_DEV_STATUS:
                    Send(sync, PC_CMD.SYNC_SEND_DEV_STATUS, status);
                    break;
                case PC_CMD.PC_GET_FW_VER:
                    if (sync == (byte)DEST_BIT.DEST_WL)
                        Send(sync, PC_CMD.WL_SEND_FW_VER, 1, 10);
                    else
                        Send(sync, PC_CMD.SYNC_SEND_FW_VER, 1, 25);
                    break;
                case PC_CMD.PC_GET_TIME:
                    Send(sync, PC_CMD.SYNC_SEND_TIME, Packed(Clock()));
                    break;
                case PC_CMD.PC_SEND_PASSWORD:
                    locked = Encoding.ASCII.GetString(data) != password;
                    goto case PC_CMD.PC_GET_LOCKED_STATUS;
                case PC_CMD.PC_GET_LOCKED_STATUS:
                    Send(sync, PC_CMD.SYNC_LOCKED_STATUS, (byte)(locked ? enumLockStatus.SECURITY_LOCKED : enumLockStatus.SECURITY_UNLOCKED));
                    break;
                case PC_CMD.PC_GET_PAGE:
                    Send(sync, PC_CMD.SYNC_SEND_PAGE, Page((data[0] << 8) | data[1]));
                    break;
                case PC_CMD.PC_GET_MY_ADDRESS:
                    Send(sync, PC_CMD.WL_SEND_MY_ADDRESS, Encoding.ASCII.GetBytes("0006664A1B2C"));
                    break;
                case PC_CMD.PC_GET_REM_ADDRESS:
                    Send(sync, PC_CMD.WL_SEND_REM_ADDRESS, Encoding.ASCII.GetBytes("0006664D5E6F"));
                    break;
                case PC_CMD.PC_SET_MAX_WL_RATE:
                    wl_rate = data[0];
                    goto case PC_CMD.PC_GET_MAX_WL_RATE;
                case PC_CMD.PC_GET_MAX_WL_RATE:
                    Send(sync, PC_CMD.WL_SEND_MAX_WL_RATE, wl_rate);
                    break;
                case PC_CMD.PC_GET_WL_MOD_FW_VER:
                    Send(sync, PC_CMD.WL_SEND_MOD_FW_VER, Encoding.ASCII.GetBytes("#{*{VER}*1.1*}#"));
                    break;
                case PC_CMD.PC_WL_SEND_TEST:
                    Send(sync, cmd, data);
                    break;
                case PC_CMD.PC_WL_RESET_WL:
                    Send(sync, PC_CMD.WL_SEND_WL_CONN_STATE, (byte)CONNECTED_STATE.TRYING);
                    break;
                case PC_CMD.PC_GET_WL_CONN_STATE:
                    Send(sync, PC_CMD.WL_SEND_WL_CONN_STATE, (byte)CONNECTED_STATE.CONNECTED);
                    break;
                case PC_CMD.PC_REQ_SYNC:
                    Send(sync, PC_CMD.WL_SYNC);
                    break;
                case PC_CMD.PC_SYNC_OK:
                    streaming = true;
                    break;
            }
        }

        static int Config(int index)
        {
            return (config[index * 2] << 8) | config[index * 2 + 1];
        }

        //a page in the layout of the configured starts and longs: page number, then PAGE_BYTES
        static byte[] Page(int page)
        {
            byte[] data = new byte[2 + PAGE_BYTES];
            data[0] = (byte)(page >> 8);
            data[1] = (byte)page;
            for (int i = 2; i < data.Length; i++)
                data[i] = 0xFF;
            int starts_first = Config(1), starts_last = Config(2), longs_first = Config(3), longs_last = Config(4);
            int num_starts = Config(5), rate = Config(7), secs_per_long = Config(8);
            int pos = 2;

            if (erased)
                return data;
            if (page >= starts_first && page <= starts_last)
            {
                int pages_per_start = (starts_last - starts_first + 1) / num_starts;
                int start = (page - starts_first) / pages_per_start;
                int page_in_start = (page - starts_first) % pages_per_start;
                int sample = page_in_start * PTS_PER_PAGE - (page_in_start > 0 ? 2 : 0);
                if (page_in_start == 0)
                {
                    DateTime pd_time = Clock().AddMinutes(-10 * (num_starts - start));
                    pos = Put(data, pos, Packed(pd_time));
                    pos = Put(data, pos, Packed(pd_time.AddSeconds(5)));
                }
                for (; pos < data.Length; sample++)
                    pos = Put(data, pos, Sine(1000 * (start + 1), sample * rate));
            }
            else if (page >= longs_first && page <= longs_last)
            {
                int count = (longs_last - longs_first + 1) * PTS_PER_AVG_PAGE;
                for (int point = (page - longs_first) * PTS_PER_AVG_PAGE; pos < data.Length; point++)
                {
                    DateTime time = Clock().AddSeconds((point - count) * secs_per_long / 4.0);
                    pos = Put(data, pos, Packed(time));
                    pos = Put(data, pos, ToBytes(new ushort[] { (ushort)(300 + point % 50), (ushort)(20 + point % 7) }));
                }
            }
            return data;
        }

        //voltage and current samples of a 50 Hz sine; tick is the time in 1/6000 s
        static byte[] Sine(int amplitude, int tick)
        {
            double angle = 2 * Math.PI * 50 * tick / 6000.0;
            return ToBytes(new ushort[] { (ushort)(short)(amplitude * Math.Sin(angle)), (ushort)(short)(amplitude / 4 * Math.Cos(angle)) });
        }

        static void StreamData()
        {
            byte seq = 0;
            int tick = 0;
            while (true)
            {
                Thread.Sleep(250);
                byte rate = wl_rate;
                if (!streaming || rate == 0 || rate == (byte)enumSamplingRate.RATE_STOPPED)
                    continue;
                byte[] data = new byte[6 + 768 / rate];
                int pos = Put(data, 0, Packed(Clock()));
                data[pos++] = rate;
                data[pos++] = seq++;
                for (; pos < data.Length; tick += rate)
                    pos = Put(data, pos, Sine(500, tick));
                Send((byte)DEST_BIT.DEST_WL, PC_CMD.SYNC_SEND_CONT_DATA, data);
            }
        }

        //the device clock runs 90 s behind the PC
        static DateTime Clock()
        {
            return DateTime.Now.AddSeconds(-90);
        }

        static byte[] Packed(DateTime t)
        {
            int time = ((t.Year - 2000) << 26) | (t.Month << 22) | (t.Day << 17) | (t.Hour << 12) | (t.Minute << 6) | t.Second;
            return new byte[] { (byte)(time >> 24), (byte)(time >> 16), (byte)(time >> 8), (byte)time };
        }

        static byte[] ToBytes(ushort[] values)
        {
            byte[] bytes = new byte[values.Length * 2];
            for (int i = 0; i < values.Length; i++)
            {
                bytes[i * 2] = (byte)(values[i] >> 8);
                bytes[i * 2 + 1] = (byte)values[i];
            }
            return bytes;
        }

        static int Put(byte[] data, int pos, byte[] bytes)
        {
            Array.Copy(bytes, 0, data, pos, bytes.Length);
            return pos + bytes.Length;
        }
    }
}
