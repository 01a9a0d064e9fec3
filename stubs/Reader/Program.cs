// Stand-in for the handheld reader (a device, not rebuilt): it sits on the far end of a
// pseudo-terminal pair made by socat, reads the SDK's command frames on stdin and answers on
// stdout from its own state: one EM4205 tag in its field, the reader's number, model, version,
// clock, task, stored records and alert list. Frames are those described at the top of
// DeviceSDK.Device.
//
// Usage: Reader.exe [--uid HEX8] [--password HEX8] [--model PT180|PT280|PT281]
//                   [--number 8CHARS] [--version TEXT] [--scans FILE]
// The scans file has a line per scan: "TYPE ID" (TYPE one of FDX_M, ISO11784_FDX_B,
// ISO11784_HDX, BARCODE, ID64, HITAGS) or "TASK ID" for a task change ("TASK" alone clears it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Reader
{
    class Program
    {
        const int ERR_COMMAND = 0x0201;
        const int ERR_LOGIN = 0x0202;
        const int ERR_LOCKED = 0x0203;
        const int ERR_PAGE = 0x0204;
        const int ERR_TASK = 0x0205;
        const int ERR_INDEX = 0x0206;
        const int ERR_FRAME = 0x0207;
        const byte TYPE_TASK = 0x80;
        static readonly string[] RecordTypes = { "", "FDX_M", "ISO11784_FDX_B", "ISO11784_HDX", "BARCODE", "ID64", "HITAGS" };

        // the tag: 16 pages of 4 bytes, page 1 the UID, page 2 the password; lock bit n locks page n
        static byte[][] pages = new byte[16][];
        static uint locks;
        // the reader
        static string number = "20260001", model = "PT280", version = "V1.00";
        static TimeSpan clockOffset = TimeSpan.Zero;
        static string task = "";
        static List<byte[]> records = new List<byte[]>();
        static bool pending;
        static List<byte[]> warnings = new List<byte[]>();

        static void Main(string[] args)
        {
            for (int i = 0; i < 16; i++)
            {
                pages[i] = new byte[4];
            }
            string scans = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--uid": pages[1] = Hex4(args[i + 1], true); break;
                    case "--password": pages[2] = Hex4(args[i + 1], false); break;
                    case "--model": model = args[i + 1]; break;
                    case "--number": number = args[i + 1]; break;
                    case "--version": version = args[i + 1]; break;
                    case "--scans": scans = args[i + 1]; break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            if (scans != null)
            {
                foreach (string line in File.ReadAllLines(scans))
                {
                    string[] parts = line.Trim().Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 0)
                    {
                        continue;
                    }
                    string id = parts.Length > 1 ? parts[1].Trim() : "";
                    if (parts[0] == "TASK")
                    {
                        ChangeTask(id);
                    }
                    else
                    {
                        int type = Array.IndexOf(RecordTypes, parts[0]);
                        if (type <= 0)
                        {
                            throw new ArgumentException("unknown tag type in scans: " + line);
                        }
                        Store((byte)type, id);
                        pending = true;
                    }
                }
            }

            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            while (true)
            {
                int b = input.ReadByte();
                if (b < 0)
                {
                    return;
                }
                if (b != 0x02)
                {
                    continue;
                }
                byte[] head = ReadBytes(input, 4);
                byte[] param = ReadBytes(input, (head[2] << 8) | head[3]);
                byte[] tail = ReadBytes(input, 2);
                int error = 0;
                byte[] reply = new byte[0];
                if (tail[0] != (byte)(Bcc(head) ^ Bcc(param)) || tail[1] != 0x03)
                {
                    error = ERR_FRAME;
                }
                else
                {
                    error = Execute(head[0], head[1], param, ref reply);
                }
                byte[] frame = new byte[reply.Length + 8];
                frame[0] = 0x02;
                frame[1] = head[0];
                frame[2] = (byte)(error >> 8);
                frame[3] = (byte)error;
                frame[4] = (byte)(reply.Length >> 8);
                frame[5] = (byte)reply.Length;
                Array.Copy(reply, 0, frame, 6, reply.Length);
                byte bcc = 0;
                for (int i = 1; i < reply.Length + 6; i++)
                {
                    bcc ^= frame[i];
                }
                frame[reply.Length + 6] = bcc;
                frame[reply.Length + 7] = 0x03;
                output.Write(frame, 0, frame.Length);
                output.Flush();
            }
        }

        static int Execute(byte cmd, byte ctrl, byte[] p, ref byte[] reply)
        {
            switch ((cmd << 8) | ctrl)
            {
                case 0x0101: reply = Encoding.ASCII.GetBytes(number); return 0;
                case 0x0102: reply = Encoding.ASCII.GetBytes(model); return 0;
                case 0x0103: reply = Encoding.ASCII.GetBytes(version); return 0;
                case 0x0104: reply = TimeBytes(DateTime.Now + clockOffset); return 0;
                case 0x0105:
                    clockOffset = new DateTime(2000 + p[0], p[1], p[2], p[3], p[4], p[5]) - DateTime.Now;
                    return 0;
                case 0x0106:
                    // The beep command is only logged to standard error with its frequency, count
                    // and on and off times, and no tone sounds, whereas a real reader beeps.
                    Console.Error.WriteLine("BEEP {0} Hz x{1} on {2} ms off {3} ms",
                        (p[0] << 8) | p[1], (p[2] << 8) | p[3], (p[4] << 8) | p[5], (p[6] << 8) | p[7]);
                    return 0;
                case 0x0107:
                    records.Clear();
                    warnings.Clear();
                    task = "";
                    pending = false;
                    return 0;
                case 0x0211: reply = Int32Bytes(records.Count); return 0;
                case 0x0212:
                    int index = ToInt32(p);
                    if (index < 0 || index >= records.Count)
                    {
                        return ERR_INDEX;
                    }
                    reply = records[index];
                    return 0;
                case 0x0213:
                    records.RemoveRange(0, Math.Min(Math.Max(ToInt32(p), 0), records.Count));
                    return 0;
                case 0x0214: reply = Encoding.ASCII.GetBytes(task); return 0;
                case 0x0215:
                    string id = Encoding.ASCII.GetString(p);
                    if (id.Length > 16 || id.IndexOfAny(new[] { ' ', ',', '=' }) >= 0)
                    {
                        return ERR_TASK;
                    }
                    ChangeTask(id);
                    return 0;
                case 0x0321: reply = Int32Bytes(warnings.Count); return 0;
                case 0x0322:
                    index = ToInt32(p);
                    if (index < 0 || index >= warnings.Count)
                    {
                        return ERR_INDEX;
                    }
                    reply = warnings[index];
                    return 0;
                case 0x0323: warnings.Clear(); return 0;
                case 0x0324:
                    if (p.Length < 2 || p[0] < 1 || p[0] > 4)
                    {
                        return ERR_COMMAND;
                    }
                    warnings.Add(p);
                    return 0;
                case 0x1031: return Card(p, ref reply);
            }
            return ERR_COMMAND;
        }

        // EM4205: p[1] the tag type, p[2] the operation (0 login, 1 read, 2 write, 3 protect),
        // p[4] the page, p[8..11] the data of a write; login and protect carry 4 bytes at p[4].
        static int Card(byte[] p, ref byte[] reply)
        {
            if (p.Length < 8 || p[1] != 0xE3)
            {
                return ERR_COMMAND;
            }
            int page = p[4];
            switch (p[2])
            {
                case 0:
                    for (int i = 0; i < 4; i++)
                    {
                        if (p[4 + i] != pages[2][i])
                        {
                            return ERR_LOGIN;
                        }
                    }
                    return 0;
                case 1:
                    if (page > 15)
                    {
                        return ERR_PAGE;
                    }
                    if (page == 2)
                    {
                        return ERR_LOCKED;
                    }
                    reply = (byte[])pages[page].Clone();
                    return 0;
                case 2:
                    if (page > 15 || p.Length < 12)
                    {
                        return ERR_PAGE;
                    }
                    if (page == 1 || (locks & (1u << page)) != 0)
                    {
                        return ERR_LOCKED;
                    }
                    Array.Copy(p, 8, pages[page], 0, 4);
                    return 0;
                case 3:
                    locks |= (uint)(p[4] | (p[5] << 8) | (p[6] << 16) | (p[7] << 24));
                    return 0;
            }
            return ERR_COMMAND;
        }

        // A task change stores a task record for the records scanned under the task before it.
        static void ChangeTask(string id)
        {
            if (pending)
            {
                Store(TYPE_TASK, task);
                pending = false;
            }
            task = id;
        }

        // A record: type, time (year - 2000, month, day, hour, minute, second), id in ASCII.
        static void Store(byte type, string id)
        {
            byte[] record = new byte[7 + id.Length];
            record[0] = type;
            TimeBytes(DateTime.Now + clockOffset).CopyTo(record, 1);
            Encoding.ASCII.GetBytes(id).CopyTo(record, 7);
            records.Add(record);
        }

        static byte[] TimeBytes(DateTime t)
        {
            return new byte[] { (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second };
        }

        static byte[] Int32Bytes(int n)
        {
            return new byte[] { (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n };
        }

        static int ToInt32(byte[] p)
        {
            return p.Length < 4 ? -1 : (p[0] << 24) | (p[1] << 16) | (p[2] << 8) | p[3];
        }

        // The UID is given as EM4205.UIDString prints it, so its bytes are stored in reverse.
        static byte[] Hex4(string hex, bool reverse)
        {
            byte[] data = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                data[reverse ? 3 - i : i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return data;
        }

        static byte Bcc(byte[] data)
        {
            byte bcc = 0;
            foreach (byte b in data)
            {
                bcc ^= b;
            }
            return bcc;
        }

        static byte[] ReadBytes(Stream input, int count)
        {
            byte[] data = new byte[count];
            for (int n = 0; n < count; )
            {
                int r = input.Read(data, n, count - n);
                if (r <= 0)
                {
                    Environment.Exit(0);
                }
                n += r;
            }
            return data;
        }
    }
}
