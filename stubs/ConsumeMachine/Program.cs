// Stand-in for the consumption / recharge / subsidy machine (消费机 / 补贴机 / 充值机).
//
// A console program that listens on 127.0.0.1 and answers the frames that the program's
// Protocol/Consume code (DataPackage, ConsumeService) sends through SocketDevice:
//   01 02 | serial u16 LE | password i32 LE | cmd | p0 | p1 | len u16 LE | data | crc u16 LE | 03 04
// with CRC16.CRCCheck over serial .. data (the program's own CRC16.cs and DateUtils.cs are linked
// into this project). Everything the machine keeps lives in a state file (see MachineState.cs),
// re-read for every frame and rewritten after every change.
//
//   mono ConsumeMachine.exe --port 9100 --serial 1234 --password 888 --type 0
//        --state machine.state [--records records.txt]
//
// --port 0 takes a free port; the line "listening on 127.0.0.1:PORT" tells which. --serial,
// --password and --type may be left out when the state file already holds them; given, they win.
// --records imports a records file (MachineState.cs gives the line format) into the state once:
// a file whose content was imported before is skipped.
//
// Answers: a frame whose serial is neither 0 nor the machine's is ignored. A frame with another
// password gets an empty reply that carries the machine's own password (so the program reports
// 通讯密码错误) and changes nothing. A request the machine refuses (unknown command, bad data)
// gets the reply cmd 0xF0 (the program's INVALIDDATA). Otherwise the reply echoes cmd, p0 and p1.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using BrariFen.Utils;

namespace ConsumeMachine
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            Dictionary<string, string> opt = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                if (a == "--help" || a == "-h")
                {
                    Usage();
                    return 0;
                }
                if (!a.StartsWith("--") || i + 1 >= args.Length)
                {
                    Console.Error.WriteLine("bad argument: " + a);
                    Usage();
                    return 2;
                }
                opt[a.Substring(2)] = args[++i];
            }
            try
            {
                return Run(opt);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("ConsumeMachine: " + e.Message);
                return 1;
            }
        }

        private static void Usage()
        {
            Console.Error.WriteLine("Stand-in for the consumption/recharge/subsidy machine.");
            Console.Error.WriteLine("usage: mono ConsumeMachine.exe --port N --serial N --password N --type 0|1|2 --state FILE [--records FILE]");
            Console.Error.WriteLine("  type: 0 consume, 1 subsidy, 2 recharge; --port 0 picks a free port");
        }

        private static int Run(Dictionary<string, string> opt)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            string statePath;
            if (!opt.TryGetValue("state", out statePath))
            {
                throw new ArgumentException("--state FILE is required");
            }
            statePath = Path.GetFullPath(statePath);
            bool exists = File.Exists(statePath);
            MachineState st = exists ? MachineState.Load(statePath) : new MachineState();
            string v;
            if (opt.TryGetValue("serial", out v))
            {
                st.Serial = ushort.Parse(v, inv);
            }
            else if (!exists)
            {
                throw new ArgumentException("--serial is required for a new state file");
            }
            if (opt.TryGetValue("password", out v))
            {
                st.Password = int.Parse(v, inv);
            }
            else if (!exists)
            {
                throw new ArgumentException("--password is required for a new state file");
            }
            if (opt.TryGetValue("type", out v))
            {
                st.Type = int.Parse(v, inv);
            }
            else if (!exists)
            {
                throw new ArgumentException("--type is required for a new state file");
            }
            if (st.Serial == 0)
            {
                throw new ArgumentException("the serial number must be 1..65535 (0 addresses any machine)");
            }
            if (st.Type < 0 || st.Type > 2)
            {
                throw new ArgumentException("the type must be 0 consume, 1 subsidy or 2 recharge");
            }
            if (opt.TryGetValue("records", out v))
            {
                string sha;
                List<MachineRecord> recs = MachineState.ReadRecordsFile(v, out sha);
                if (st.ImportedRecords.Contains(sha))
                {
                    Console.WriteLine("records file " + v + " was imported before (sha256 " + sha + "), skipped");
                }
                else
                {
                    st.Records.AddRange(recs);
                    st.ImportedRecords.Add(sha);
                    Console.WriteLine("imported " + recs.Count + " records from " + v);
                }
            }
            st.Save(statePath);

            int port = 0;
            if (opt.TryGetValue("port", out v))
            {
                port = int.Parse(v, inv);
            }
            Machine machine = new Machine(statePath, st);
            machine.WarmUp();
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Console.WriteLine("ConsumeMachine listening on 127.0.0.1:" + port + " serial=" + st.Serial
                + " type=" + st.Type + " (" + MachineState.TypeNames[st.Type] + ") records=" + st.Records.Count
                + " state=" + statePath);
            Console.Out.Flush();
            int connNo = 0;
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                int no = ++connNo;
                Thread t = new Thread(() => machine.Serve(client, no));
                t.IsBackground = true;
                t.Start();
            }
        }
    }

    /// <summary>A request frame taken apart.</summary>
    internal sealed class Request
    {
        public ushort Serial;
        public int Password;
        public byte Cmd;
        public byte P0;
        public byte P1;
        public byte[] Data;

        /// <summary>The packet index, low byte in p0.</summary>
        public int Index
        {
            get { return P0 | (P1 << 8); }
        }
    }

    /// <summary>What one connection has received of a chunked transfer so far.</summary>
    internal sealed class Session
    {
        public readonly Dictionary<byte, SortedDictionary<int, byte[]>> Parts = new Dictionary<byte, SortedDictionary<int, byte[]>>();
        public bool UpgradeStarted;
        public int RecordsEndServed = -1;

        public SortedDictionary<int, byte[]> For(byte cmd)
        {
            SortedDictionary<int, byte[]> p;
            if (!Parts.TryGetValue(cmd, out p))
            {
                p = new SortedDictionary<int, byte[]>();
                Parts[cmd] = p;
            }
            return p;
        }
    }

    internal sealed class Machine
    {
        public const int MaxData = 1000;
        private const byte Refused = 0xF0;
        private static readonly byte[] NoData = new byte[0];

        private readonly object gate = new object();
        private readonly string statePath;
        private MachineState state;
        private string lastSaved;

        public Machine(string statePath, MachineState state)
        {
            this.statePath = statePath;
            this.state = state;
            this.lastSaved = state.Format();
        }

        private static void Log(int conn, string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " #" + conn + " " + text);
            Console.Out.Flush();
        }

        /// <summary>Runs the frame code once so that the first real request is answered in time.</summary>
        public void WarmUp()
        {
            byte[] f = Frame(state.Serial, state.Password, 0x03, 0, 0, SystemInfo(state));
            List<byte> buf = new List<byte>(f);
            Request r;
            if (!TakeFrame(buf, out r, 0) || r.Cmd != 0x03)
            {
                throw new InvalidOperationException("frame self-check failed");
            }
        }

        public void Serve(TcpClient client, int conn)
        {
            Log(conn, "connected");
            Session session = new Session();
            List<byte> buf = new List<byte>();
            byte[] rx = new byte[4096];
            try
            {
                using (client)
                {
                    Socket sock = client.Client;
                    sock.NoDelay = true;
                    while (true)
                    {
                        int n = sock.Receive(rx);
                        if (n <= 0)
                        {
                            break;
                        }
                        for (int i = 0; i < n; i++)
                        {
                            buf.Add(rx[i]);
                        }
                        Request req;
                        while (TakeFrame(buf, out req, conn))
                        {
                            byte[] reply = Handle(req, session, conn);
                            if (reply != null)
                            {
                                // One write per reply: SocketDevice reads what has arrived once
                                // the byte count stops growing.
                                sock.Send(reply);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log(conn, "connection error: " + e.Message);
            }
            Log(conn, "closed");
        }

        /// <summary>Takes the first complete, valid frame off the buffer; skips noise and bad frames.</summary>
        private static bool TakeFrame(List<byte> buf, out Request req, int conn)
        {
            req = null;
            while (true)
            {
                int start = 0;
                while (start < buf.Count && !(buf[start] == 0x01 && (start + 1 == buf.Count || buf[start + 1] == 0x02)))
                {
                    start++;
                }
                if (start > 0)
                {
                    Log(conn, "skipped " + start + " bytes of noise");
                    buf.RemoveRange(0, start);
                }
                if (buf.Count < 13)
                {
                    return false;
                }
                int len = buf[11] | (buf[12] << 8);
                if (len > MaxData)
                {
                    Log(conn, "frame length " + len + " over " + MaxData + ", dropped");
                    buf.RemoveAt(0);
                    continue;
                }
                int total = 17 + len;
                if (buf.Count < total)
                {
                    return false;
                }
                byte[] body = buf.GetRange(2, 11 + len).ToArray();
                ushort crc = (ushort)(buf[13 + len] | (buf[14 + len] << 8));
                if (buf[15 + len] != 0x03 || buf[16 + len] != 0x04 || CRC16.CRCCheck(body) != crc)
                {
                    Log(conn, "bad CRC or trailer, dropped");
                    buf.RemoveAt(0);
                    continue;
                }
                req = new Request();
                req.Serial = BitConverter.ToUInt16(body, 0);
                req.Password = BitConverter.ToInt32(body, 2);
                req.Cmd = body[6];
                req.P0 = body[7];
                req.P1 = body[8];
                req.Data = new byte[len];
                Array.Copy(body, 11, req.Data, 0, len);
                buf.RemoveRange(0, total);
                return true;
            }
        }

        public static byte[] Frame(ushort serial, int password, byte cmd, byte p0, byte p1, byte[] data)
        {
            List<byte> body = new List<byte>();
            body.AddRange(BitConverter.GetBytes(serial));
            body.AddRange(BitConverter.GetBytes(password));
            body.Add(cmd);
            body.Add(p0);
            body.Add(p1);
            body.AddRange(BitConverter.GetBytes((ushort)data.Length));
            body.AddRange(data);
            ushort crc = CRC16.CRCCheck(body.ToArray());
            List<byte> f = new List<byte> { 0x01, 0x02 };
            f.AddRange(body);
            f.AddRange(BitConverter.GetBytes(crc));
            f.Add(0x03);
            f.Add(0x04);
            return f.ToArray();
        }

        /// <summary>The outcome of one command: a reply (data or refusal) or none.</summary>
        private sealed class Answer
        {
            public bool Send = true;
            public byte Cmd;
            public byte[] Data = NoData;
            public string Note = "";
        }

        private static Answer Ok(byte cmd, byte[] data, string note)
        {
            return new Answer { Cmd = cmd, Data = data ?? NoData, Note = note };
        }

        private static Answer Refuse(string why)
        {
            return new Answer { Cmd = Refused, Note = "refused: " + why };
        }

        private static Answer Silent(string note)
        {
            return new Answer { Send = false, Note = note + " (no reply expected)" };
        }

        private byte[] Handle(Request r, Session s, int conn)
        {
            lock (gate)
            {
                LoadState(conn);
                MachineState st = state;
                string head = string.Format(CultureInfo.InvariantCulture, "cmd 0x{0:x2} idx {1} len {2}: ", r.Cmd, r.Index, r.Data.Length);
                if (r.Serial != 0 && r.Serial != st.Serial)
                {
                    Log(conn, head + "serial " + r.Serial + " is not " + st.Serial + ", ignored");
                    return null;
                }
                if (r.Password != st.Password)
                {
                    Log(conn, head + "wrong password, answered with the machine's own");
                    return Frame(st.Serial, st.Password, r.Cmd, r.P0, r.P1, NoData);
                }
                Answer a;
                try
                {
                    a = Dispatch(st, r, s);
                }
                catch (Exception e)
                {
                    a = Refuse(e.Message);
                }
                string now = st.Format();
                if (now != lastSaved)
                {
                    st.Save(statePath);
                    lastSaved = now;
                }
                if (!a.Send)
                {
                    Log(conn, head + a.Note);
                    return null;
                }
                Log(conn, head + a.Note + (a.Cmd == Refused ? "" : " -> " + a.Data.Length + " bytes"));
                return Frame(st.Serial, st.Password, a.Cmd, r.P0, r.P1, a.Data);
            }
        }

        /// <summary>Re-reads the state file so that edits between operations count.</summary>
        private void LoadState(int conn)
        {
            try
            {
                string text = File.ReadAllText(statePath, System.Text.Encoding.UTF8);
                if (text != lastSaved)
                {
                    state = MachineState.Parse(text);
                    lastSaved = state.Format();
                }
            }
            catch (Exception e)
            {
                Log(conn, "state file not read (" + e.Message + "), keeping the state in memory");
            }
        }

        private Answer Dispatch(MachineState st, Request r, Session s)
        {
            switch (r.Cmd)
            {
                case 0x03:
                    return Ok(r.Cmd, SystemInfo(st), "system info");
                case 0x11:
                    return Ok(r.Cmd, NoData, "search, serial " + st.Serial);
                case 0x02:
                    return SetClock(st, r);
                case 0x12:
                    st.Records.Clear();
                    st.RecordsAcknowledged = 0;
                    st.Blacklist.Clear();
                    st.Subsidies.Clear();
                    st.Config = NoData;
                    return Ok(r.Cmd, NoData, "machine cleared (records, blacklist, subsidy list, configuration)");
                case 0x14:
                    st.Subsidies.Clear();
                    return Ok(r.Cmd, NoData, "subsidy list cleared");
                case 0x15:
                    int n = st.Records.Count;
                    st.Records.Clear();
                    st.RecordsAcknowledged = 0;
                    return Ok(r.Cmd, NoData, n + " records cleared");
                case 0x08:
                case 0x10:
                    if (r.Data.Length != 4)
                    {
                        return Refuse("a card number is 4 bytes");
                    }
                    uint card = BitConverter.ToUInt32(r.Data, 0);
                    if (r.Cmd == 0x08)
                    {
                        if (!st.Blacklist.Contains(card))
                        {
                            st.Blacklist.Add(card);
                        }
                        return Ok(r.Cmd, NoData, "card " + card + " blacklisted");
                    }
                    st.Blacklist.Remove(card);
                    return Ok(r.Cmd, NoData, "card " + card + " taken off the blacklist");
                case 0x06:
                case 0x09:
                case 0x13:
                    return Chunked(st, r, s);
                case 0x30:
                    return Upgrade(st, r, s);
                case 0x05:
                    return Records(st, r, s);
                default:
                    return Refuse("unknown command");
            }
        }

        private static byte[] SystemInfo(MachineState st)
        {
            List<byte> d = new List<byte>();
            d.AddRange(DateUtils.GetDateTime(st.MachineNow().ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)));
            d.Add(st.VersionMajor);
            d.Add(st.VersionMinor);
            d.Add(st.Language);
            d.Add(st.Volume);
            d.AddRange(BitConverter.GetBytes((ushort)Math.Min(st.Records.Count, 65535)));
            d.AddRange(BitConverter.GetBytes((ushort)Math.Min(Math.Min(st.RecordsAcknowledged, st.Records.Count), 65535)));
            return d.ToArray();
        }

        private static Answer SetClock(MachineState st, Request r)
        {
            if (r.Data.Length != 6)
            {
                return Refuse("the time is 6 bytes");
            }
            string text = DateUtils.GetDateTime(r.Data);
            if (text == "")
            {
                return Refuse("not a valid time");
            }
            DateTime t = DateTime.ParseExact(text, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            // Against this PC's time cut to whole seconds, as the 6-byte time is.
            DateTime now = DateTime.Now;
            now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
            st.ClockOffsetSeconds = (long)(t - now).TotalSeconds;
            st.ClockLastSet = text;
            return Ok(r.Cmd, NoData, "clock set to " + text + " (offset " + st.ClockOffsetSeconds + " s)");
        }

        /// <summary>Joins parts first..first+count-1, or returns null when one is missing or extra.</summary>
        private static byte[] Assemble(SortedDictionary<int, byte[]> parts, int first, int count)
        {
            if (parts.Count != count)
            {
                return null;
            }
            List<byte> all = new List<byte>();
            for (int i = first; i < first + count; i++)
            {
                byte[] p;
                if (!parts.TryGetValue(i, out p))
                {
                    return null;
                }
                all.AddRange(p);
            }
            return all.ToArray();
        }

        /// <summary>
        /// 0x06 configuration, 0x09 whole blacklist, 0x13 subsidy list: data packets idx 0..n-1
        /// (a resent idx replaces its part), then an empty packet idx n that commits them. An empty
        /// packet idx 0 commits an empty list and is answered. ConsumeService sends the idx n
        /// commit of 0x09 and 0x13 without waiting for a reply, so those are not answered.
        /// </summary>
        private static Answer Chunked(MachineState st, Request r, Session s)
        {
            SortedDictionary<int, byte[]> parts = s.For(r.Cmd);
            int idx = r.Index;
            if (r.Data.Length > 0)
            {
                if (idx == 0)
                {
                    parts.Clear();
                }
                parts[idx] = r.Data;
                return Ok(r.Cmd, NoData, "part " + idx + " kept");
            }
            byte[] whole = Assemble(parts, 0, idx);
            string error = whole == null ? "parts 0.." + (idx - 1) + " not all received" : Commit(st, r.Cmd, whole);
            string note = error == null ? "committed " + whole.Length + " bytes" : "commit refused: " + error;
            if (idx > 0 && r.Cmd != 0x06)
            {
                return Silent(note);
            }
            return error == null ? Ok(r.Cmd, NoData, note) : Refuse(error);
        }

        private static string Commit(MachineState st, byte cmd, byte[] whole)
        {
            if (cmd == 0x06)
            {
                // The common block is 29 bytes; the next byte is the kind (1 consume, 2 subsidy, 3 recharge).
                if (whole.Length < 30)
                {
                    return "a configuration is at least 30 bytes";
                }
                if (whole[29] != st.Type + 1)
                {
                    return "configuration kind " + whole[29] + " does not fit a " + MachineState.TypeNames[st.Type] + " machine (" + (st.Type + 1) + ")";
                }
                st.Config = whole;
                return null;
            }
            if (cmd == 0x09)
            {
                if (whole.Length % 4 != 0)
                {
                    return "the blacklist is not a whole number of 4-byte cards";
                }
                List<uint> list = new List<uint>();
                for (int i = 0; i < whole.Length; i += 4)
                {
                    uint card = BitConverter.ToUInt32(whole, i);
                    if (!list.Contains(card))
                    {
                        list.Add(card);
                    }
                }
                st.Blacklist = list;
                return null;
            }
            if (whole.Length % 12 != 0)
            {
                return "the subsidy list is not a whole number of 12-byte records";
            }
            List<byte[]> subs = new List<byte[]>();
            for (int i = 0; i < whole.Length; i += 12)
            {
                byte[] one = new byte[12];
                Array.Copy(whole, i, one, 0, 12);
                subs.Add(one);
            }
            st.Subsidies = subs;
            return null;
        }

        /// <summary>0x30: empty idx 0 starts, data idx 1..n, empty idx n+1 commits.</summary>
        private static Answer Upgrade(MachineState st, Request r, Session s)
        {
            SortedDictionary<int, byte[]> parts = s.For(r.Cmd);
            int idx = r.Index;
            if (r.Data.Length == 0 && idx == 0)
            {
                parts.Clear();
                s.UpgradeStarted = true;
                return Ok(r.Cmd, NoData, "upgrade started");
            }
            if (!s.UpgradeStarted)
            {
                return Refuse("no upgrade started (empty packet idx 0)");
            }
            if (r.Data.Length > 0)
            {
                parts[idx] = r.Data;
                return Ok(r.Cmd, NoData, "upgrade part " + idx + " kept");
            }
            byte[] image = Assemble(parts, 1, idx - 1);
            if (image == null || image.Length == 0)
            {
                return Refuse("upgrade parts 1.." + (idx - 1) + " not all received");
            }
            st.UpgradeLength = image.Length;
            st.UpgradeSha256 = Hex.Format(SHA256.Create().ComputeHash(image));
            st.UpgradePackets = idx - 1;
            return Ok(r.Cmd, NoData, "upgrade of " + image.Length + " bytes stored");
        }

        /// <summary>
        /// 0x05: reply idx i holds records i*13 .. i*13+12 (13 x 76 bytes fit 1000); the first idx
        /// past them gets empty data; the packet after that (sent without waiting for a reply)
        /// acknowledges the collection. Records are removed only by 0x15.
        /// </summary>
        private static Answer Records(MachineState st, Request r, Session s)
        {
            int per = MaxData / MachineRecord.Size;
            int count = st.Records.Count;
            int end = (count + per - 1) / per;
            int idx = r.Index;
            if (idx < end)
            {
                List<byte> d = new List<byte>();
                int first = idx * per;
                int last = Math.Min(count, first + per);
                for (int i = first; i < last; i++)
                {
                    d.AddRange(st.Records[i].Encode());
                }
                return Ok(r.Cmd, d.ToArray(), "records " + (first + 1) + ".." + last + " of " + count);
            }
            if (idx == end)
            {
                s.RecordsEndServed = idx;
                return Ok(r.Cmd, NoData, "no more records");
            }
            if (idx == end + 1 && s.RecordsEndServed == end)
            {
                st.RecordsAcknowledged = count;
                return Silent("collection of " + count + " records acknowledged");
            }
            return Silent("records request past the end, ignored");
        }
    }
}
