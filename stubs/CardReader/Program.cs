// Stand-in for the card reader device (Protocol/CardReader over a serial port). It emulates the
// reader and the Mifare 1K cards laid on it, speaking the reader protocol of shared/DEVICES.md on
// its standard input/output, which socat joins to the pty linked as /dev/ttyUSB9 (see start.sh).
// Its state (the cards, which one lies on the reader, the reader's 16-byte info block) lives in a
// state file that is re-read for every request, so cards can be laid and taken from outside while
// it runs. The info block is only ever what the program stored with 0x90: the stand-in never
// fills, refills or edits it (the use count in it is a licence check).
//
//   mono CardReader.exe [--state FILE] serve          answer requests on stdin/stdout
//   mono CardReader.exe [--state FILE] put UID        lay card UID (8 hex digits) on the reader,
//                                                     creating a new blank card if unknown
//   mono CardReader.exe [--state FILE] remove         take the card off the reader
//   mono CardReader.exe [--state FILE] show [UID]     print the state (or one card's blocks)
//
// FILE defaults to $CARDREADER_STATE, else reader.state in the stand-in's folder (stubs/CardReader).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace CardReaderStandIn
{
    /// <summary>One emulated Mifare 1K card: 16 sectors of 4 blocks of 16 bytes.</summary>
    class Card
    {
        public const int Blocks = 64;
        public string Uid;
        public byte[][] Block = new byte[Blocks][];

        /// <summary>A new card: zero data, every trailer FF*6 | FF 07 80 69 | FF*6.</summary>
        public static Card New(string uid)
        {
            var c = new Card { Uid = uid };
            for (int b = 0; b < Blocks; b++)
            {
                // Block 0 starts as zeros here and, like any other block, can be written with a
                // matching key, whereas on a real Mifare 1K card block 0 holds the UID and
                // manufacturer data and cannot be written.
                c.Block[b] = new byte[16];
                if (b % 4 == 3)
                {
                    c.Block[b] = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x07, 0x80, 0x69, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
                }
            }
            return c;
        }

        /// <summary>A read or write of a sector succeeds when the key equals its key A or key B.</summary>
        public bool KeyOpens(int sector, byte[] key)
        {
            // Either stored key opens every block of its sector for both reading and writing, and
            // the access bits in bytes 6 to 8 of the trailer are never consulted, whereas a real
            // Mifare Classic card uses those bits to decide which key may read or write each
            // block.
            byte[] t = Block[sector * 4 + 3];
            bool a = true, b = true;
            for (int i = 0; i < 6; i++)
            {
                if (t[i] != key[i]) a = false;
                if (t[10 + i] != key[i]) b = false;
            }
            return a || b;
        }

        public byte[] Uidbytes()
        {
            return Hex.Parse(Uid);
        }
    }

    /// <summary>Everything the stand-in keeps between runs.</summary>
    class ReaderState
    {
        public byte[] Info = new byte[16];          // a blank reader: 16 zero bytes
        public string Present;                      // UID of the card on the reader, or null
        public SortedDictionary<string, Card> Cards = new SortedDictionary<string, Card>(StringComparer.Ordinal);

        public Card PresentCard
        {
            get
            {
                Card c;
                return Present != null && Cards.TryGetValue(Present, out c) ? c : null;
            }
        }

        public static ReaderState Load(string path)
        {
            var s = new ReaderState();
            if (!File.Exists(path))
            {
                return s;
            }
            Card card = null;
            int lineNo = 0;
            foreach (string raw in File.ReadAllLines(path))
            {
                lineNo++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    switch (f[0])
                    {
                        case "info":
                            s.Info = Hex.Parse(f[1], 16);
                            break;
                        case "present":
                            s.Present = f[1] == "none" ? null : Program.CheckUid(f[1]);
                            break;
                        case "card":
                            card = Card.New(Program.CheckUid(f[1]));
                            s.Cards[card.Uid] = card;
                            break;
                        case "block":
                            int b = int.Parse(f[1], CultureInfo.InvariantCulture);
                            if (card == null || b < 0 || b >= Card.Blocks)
                            {
                                throw new FormatException("block outside a card");
                            }
                            card.Block[b] = Hex.Parse(f[2], 16);
                            break;
                        default:
                            throw new FormatException("unknown entry '" + f[0] + "'");
                    }
                }
                catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException)
                {
                    throw new InvalidDataException(path + ":" + lineNo + ": " + e.Message);
                }
            }
            return s;
        }

        public void Save(string path)
        {
            var sb = new StringBuilder();
            sb.Append("# Stand-in for the card reader device (stubs/CardReader): its state, rewritten by the stand-in.\n");
            sb.Append("# info: the reader's 16-byte info block as last stored by the program (0x90); present: the card on the reader.\n");
            sb.Append("info ").Append(Hex.Of(Info)).Append('\n');
            sb.Append("present ").Append(Present ?? "none").Append('\n');
            foreach (Card c in Cards.Values)
            {
                sb.Append("card ").Append(c.Uid).Append('\n');
                for (int b = 0; b < Card.Blocks; b++)
                {
                    sb.Append("block ").Append(b.ToString("00", CultureInfo.InvariantCulture)).Append(' ').Append(Hex.Of(c.Block[b])).Append('\n');
                }
            }
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(dir);
            string tmp = path + ".tmp" + Environment.TickCount.ToString(CultureInfo.InvariantCulture);
            File.WriteAllText(tmp, sb.ToString(), new UTF8Encoding(false));
            // rename(2) replaces the file in one step, so a reader never sees half a file.
            if (Native.rename(tmp, path) != 0)
            {
                File.Delete(tmp);
                throw new IOException("cannot replace " + path + " (errno " + Marshal.GetLastWin32Error() + ")");
            }
        }
    }

    static class Native
    {
        [DllImport("libc", SetLastError = true)]
        public static extern int rename(string oldpath, string newpath);
    }

    static class Hex
    {
        public static string Of(byte[] b)
        {
            var sb = new StringBuilder(b.Length * 2);
            foreach (byte x in b) sb.Append(x.ToString("X2", CultureInfo.InvariantCulture));
            return sb.ToString();
        }

        public static byte[] Parse(string s, int expected = -1)
        {
            if (s.Length % 2 != 0 || (expected >= 0 && s.Length != expected * 2))
            {
                throw new FormatException("bad hex '" + s + "'");
            }
            var r = new byte[s.Length / 2];
            for (int i = 0; i < r.Length; i++)
            {
                r[i] = byte.Parse(s.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return r;
        }

        public static string Spaced(byte[] b, int start, int count)
        {
            var sb = new StringBuilder();
            for (int i = start; i < start + count; i++) sb.Append(b[i].ToString("X2", CultureInfo.InvariantCulture)).Append(i + 1 < start + count ? " " : "");
            return sb.ToString();
        }
    }

    class Program
    {
        const byte CMD_PING = 0x13, CMD_FIND = 0x20, CMD_READ_BLOCK = 0x21, CMD_READ_SECTOR = 0x22,
            CMD_WRITE_BLOCK = 0x23, CMD_WRITE_SECTOR = 0x2E, CMD_BUZZER = 0x65, CMD_SET_INFO = 0x90, CMD_GET_INFO = 0x91;

        static string statePath;

        static int Main(string[] args)
        {
            var rest = new List<string>();
            statePath = Environment.GetEnvironmentVariable("CARDREADER_STATE");
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--state" && i + 1 < args.Length)
                {
                    statePath = args[++i];
                }
                else
                {
                    rest.Add(args[i]);
                }
            }
            if (string.IsNullOrEmpty(statePath))
            {
                statePath = Path.Combine(OwnFolder(), "reader.state");
            }
            statePath = Path.GetFullPath(statePath);
            string cmd = rest.Count > 0 ? rest[0] : "help";
            try
            {
                switch (cmd)
                {
                    case "serve":
                        return Serve();
                    case "put":
                        if (rest.Count != 2) return Usage();
                        string uid = CheckUid(rest[1]);
                        Update(s =>
                        {
                            if (!s.Cards.ContainsKey(uid)) s.Cards[uid] = Card.New(uid);
                            s.Present = uid;
                        });
                        Console.WriteLine("card " + uid + " is on the reader (" + statePath + ")");
                        return 0;
                    case "remove":
                        Update(s => s.Present = null);
                        Console.WriteLine("no card on the reader (" + statePath + ")");
                        return 0;
                    case "show":
                        return Show(rest.Count > 1 ? CheckUid(rest[1]) : null);
                    default:
                        return Usage();
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidDataException || e is IOException || e is UnauthorizedAccessException)
            {
                Console.Error.WriteLine("CardReader stand-in: " + e.Message);
                return 1;
            }
        }

        static int Usage()
        {
            Console.Error.WriteLine("Stand-in for the card reader device.");
            Console.Error.WriteLine("usage: mono CardReader.exe [--state FILE] serve | put UID | remove | show [UID]");
            Console.Error.WriteLine("  UID: 8 hex digits, e.g. 1A2B3C4D. FILE defaults to $CARDREADER_STATE, else reader.state in stubs/CardReader.");
            return 2;
        }

        /// <summary>stubs/CardReader: the folder holding CardReader.csproj above the exe, else the exe's folder.</summary>
        static string OwnFolder()
        {
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            for (var d = new DirectoryInfo(exeDir); d != null; d = d.Parent)
            {
                if (File.Exists(Path.Combine(d.FullName, "CardReader.csproj")))
                {
                    return d.FullName;
                }
            }
            return exeDir;
        }

        internal static string CheckUid(string uid)
        {
            uid = uid.Trim().ToUpperInvariant();
            if (uid.Length != 8 || !uid.All(Uri.IsHexDigit))
            {
                throw new FormatException("a card UID is 8 hex digits, not '" + uid + "'");
            }
            return uid;
        }

        static int Show(string uid)
        {
            ReaderState s = ReaderState.Load(statePath);
            Console.WriteLine("state file: " + statePath + (File.Exists(statePath) ? "" : " (not written yet: a blank reader)"));
            Console.WriteLine("info block: " + Hex.Spaced(s.Info, 0, 16) + (s.Info.All(x => x == 0) ? " (blank reader)" : ""));
            Console.WriteLine("on reader:  " + (s.Present ?? "no card"));
            foreach (Card c in s.Cards.Values)
            {
                if (uid != null && c.Uid != uid) continue;
                Console.WriteLine("card " + c.Uid);
                if (uid == null) continue;
                for (int b = 0; b < Card.Blocks; b++)
                {
                    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  sector {0,2} block {1,2}: {2}", b / 4, b, Hex.Spaced(c.Block[b], 0, 16)));
                }
            }
            if (uid != null && !s.Cards.ContainsKey(uid))
            {
                Console.Error.WriteLine("no card " + uid);
                return 1;
            }
            return 0;
        }

        // ---- state file: read-modify-write under a lock file, so `put` and `serve` don't lose updates ----

        static void Update(Action<ReaderState> change)
        {
            string lockPath = statePath + ".lock";
            Directory.CreateDirectory(Path.GetDirectoryName(statePath));
            FileStream lk = null;
            for (int tries = 0; lk == null; tries++)
            {
                try
                {
                    lk = new FileStream(lockPath, FileMode.CreateNew, FileAccess.Write);
                }
                catch (IOException)
                {
                    // A lock older than 10 s was left by a killed process.
                    try
                    {
                        if (File.Exists(lockPath) && DateTime.UtcNow - File.GetLastWriteTimeUtc(lockPath) > TimeSpan.FromSeconds(10))
                        {
                            File.Delete(lockPath);
                            continue;
                        }
                    }
                    catch (IOException) { }
                    if (tries > 300) throw new IOException("state file is locked: " + lockPath);
                    Thread.Sleep(10);
                }
            }
            try
            {
                ReaderState s = ReaderState.Load(statePath);
                change(s);
                s.Save(statePath);
            }
            finally
            {
                lk.Dispose();
                File.Delete(lockPath);
            }
        }

        // ---- serving the protocol ----

        static Stream output;

        static int Serve()
        {
            // Let a state file that is not there yet appear as a blank reader.
            Update(s => { });
            Log("card reader stand-in ready, state " + statePath);
            Stream input = Console.OpenStandardInput();
            output = Console.OpenStandardOutput();
            var pending = new List<byte>();
            DateTime pendingSince = DateTime.UtcNow;
            var buf = new byte[4096];
            while (true)
            {
                int n = input.Read(buf, 0, buf.Length);
                if (n <= 0)
                {
                    Log("input closed, stopping");
                    return 0;
                }
                // A frame never comes in pieces far apart: leftovers from long ago are noise.
                if (pending.Count > 0 && DateTime.UtcNow - pendingSince > TimeSpan.FromMilliseconds(500))
                {
                    Log("dropping " + pending.Count + " stale byte(s)");
                    pending.Clear();
                }
                if (pending.Count == 0) pendingSince = DateTime.UtcNow;
                for (int i = 0; i < n; i++) pending.Add(buf[i]);
                TakeFrames(pending);
                if (pending.Count > 0) pendingSince = DateTime.UtcNow;
            }
        }

        /// <summary>Request: 00 00 | LEN | CMD | DATA | XOR, LEN = data length + 2, XOR over LEN, CMD, DATA.</summary>
        static void TakeFrames(List<byte> p)
        {
            while (p.Count >= 5)
            {
                if (p[0] != 0 || p[1] != 0 || p[2] < 2)
                {
                    p.RemoveAt(0);
                    continue;
                }
                int len = p[2];
                int total = len + 3;
                if (p.Count < total)
                {
                    return;
                }
                byte xor = 0;
                for (int i = 2; i < total - 1; i++) xor ^= p[i];
                if (xor != p[total - 1])
                {
                    p.RemoveAt(0);
                    continue;
                }
                byte cmd = p[3];
                byte[] data = p.GetRange(4, len - 2).ToArray();
                p.RemoveRange(0, total);
                byte[] reply;
                try
                {
                    reply = Handle(cmd, data);
                }
                catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException)
                {
                    Log(string.Format("0x{0:X2}: state file problem, staying silent: {1}", cmd, e.Message));
                    reply = null;
                }
                if (reply != null)
                {
                    byte[] frame = Frame(cmd, reply);
                    output.Write(frame, 0, frame.Length);   // one reply is one write
                    output.Flush();
                }
            }
        }

        /// <summary>Reply: AA 55 | LEN | CMD | DATA (each AA followed by a stuffing 00) | XOR over LEN, CMD and the unstuffed data.</summary>
        static byte[] Frame(byte cmd, byte[] data)
        {
            var f = new List<byte> { 0xAA, 0x55, (byte)(data.Length + 2), cmd };
            byte xor = (byte)(f[2] ^ cmd);
            foreach (byte b in data)
            {
                f.Add(b);
                if (b == 0xAA) f.Add(0x00);
                xor ^= b;
            }
            f.Add(xor);
            return f.ToArray();
        }

        static readonly byte[] Empty = new byte[0];

        /// <summary>The reply data for one request, or null to stay silent (no card, wrong key, bad request).</summary>
        static byte[] Handle(byte cmd, byte[] d)
        {
            string what = string.Format("0x{0:X2} [{1}]", cmd, Hex.Spaced(d, 0, d.Length));
            switch (cmd)
            {
                case CMD_PING:
                    Log(what + " ping: answered");
                    return Empty;

                case CMD_BUZZER:
                    Log(what + " buzzer: " + (d.Length > 0 && d[0] == 2 ? "error beep" : "beep"));
                    return Empty;

                case CMD_SET_INFO:
                    if (d.Length != 16)
                    {
                        Log(what + " store info: not 16 bytes, silent");
                        return null;
                    }
                    Update(s => s.Info = d);
                    Log(what + " store info: stored");
                    return Empty;

                case CMD_GET_INFO:
                    {
                        byte[] info = ReaderState.Load(statePath).Info;
                        Log(what + " read info: " + Hex.Of(info));
                        return info;
                    }

                case CMD_FIND:
                    {
                        Card c = ReaderState.Load(statePath).PresentCard;
                        Log(what + " find card: " + (c == null ? "no card, silent" : c.Uid));
                        return c == null ? null : c.Uidbytes();
                    }

                case CMD_READ_BLOCK:
                case CMD_READ_SECTOR:
                case CMD_WRITE_BLOCK:
                case CMD_WRITE_SECTOR:
                    return CardAccess(cmd, d, what);

                default:
                    Log(what + " unknown command, silent");
                    return null;
            }
        }

        /// <summary>
        /// 0x21 mode|block|key6, 0x22 mode|sector*4|key6, 0x23 mode|block|key6|16 bytes,
        /// 0x2E mode|sector*4|key6|48 bytes. The key must open the block's sector.
        /// </summary>
        static byte[] CardAccess(byte cmd, byte[] d, string what)
        {
            int dataLen = cmd == CMD_WRITE_BLOCK ? 16 : cmd == CMD_WRITE_SECTOR ? 48 : 0;
            if (d.Length != 8 + dataLen)
            {
                Log(what + " wrong length, silent");
                return null;
            }
            int block = d[1];
            if (block >= Card.Blocks)
            {
                Log(what + " no block " + block + ", silent");
                return null;
            }
            bool whole = cmd == CMD_READ_SECTOR || cmd == CMD_WRITE_SECTOR;
            int sector = block / 4;
            int first = whole ? sector * 4 : block;
            byte[] key = new byte[6];
            Array.Copy(d, 2, key, 0, 6);
            byte[] payload = new byte[dataLen];
            Array.Copy(d, 8, payload, 0, dataLen);
            string where = whole ? "sector " + sector : "block " + block;

            if (cmd == CMD_READ_BLOCK || cmd == CMD_READ_SECTOR)
            {
                Card c = ReaderState.Load(statePath).PresentCard;
                string refused = Refusal(c, sector, key);
                if (refused != null)
                {
                    Log(what + " read " + where + ": " + refused + ", silent");
                    return null;
                }
                int count = whole ? 3 : 1;
                var r = new byte[16 * count];
                for (int i = 0; i < count; i++)
                {
                    // Key B and the access bits of a trailer are returned as stored, even where
                    // the access bits would make key B unreadable on a real Mifare Classic card.
                    byte[] src = c.Block[first + i];
                    Array.Copy(src, 0, r, 16 * i, 16);
                    // As on a real card, key A of a trailer never reads back (zeros).
                    if ((first + i) % 4 == 3) Array.Clear(r, 16 * i, 6);
                }
                Log(what + " read " + where + " of " + c.Uid);
                return r;
            }

            string result = null;
            Update(s =>
            {
                Card c = s.PresentCard;
                result = Refusal(c, sector, key);
                if (result != null) return;
                int count = whole ? 3 : 1;
                for (int i = 0; i < count; i++)
                {
                    var nb = new byte[16];
                    Array.Copy(payload, 16 * i, nb, 0, 16);
                    c.Block[first + i] = nb;   // a trailer (block % 4 == 3) replaces both keys
                }
                result = "written to " + c.Uid + (!whole && block % 4 == 3 ? " (new keys)" : "");
            });
            if (!result.StartsWith("written"))
            {
                Log(what + " write " + where + ": " + result + ", silent");
                return null;
            }
            Log(what + " write " + where + ": " + result);
            return Empty;
        }

        static string Refusal(Card c, int sector, byte[] key)
        {
            if (c == null) return "no card";
            if (!c.KeyOpens(sector, key)) return "wrong key";
            return null;
        }

        static void Log(string text)
        {
            Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + text);
            Console.Error.Flush();
        }
    }
}
