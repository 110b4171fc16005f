// Stand-in for the consumption / recharge / subsidy machine: its state file and its records.
//
// The state file is plain text, one "key=value" per line; lines starting with '#' are comments
// (the stand-in rewrites them on every save, with decoded views of the hex blobs). Keys:
//   serial=1234                  machine serial number (1..65535)
//   password=888                 communication password (Int32)
//   type=0                       0 consume, 1 subsidy, 2 recharge
//   clock_offset_seconds=0       machine clock = this PC's local time + offset (set by 0x02)
//   clock_last_set=...           the time last sent by 0x02 (information only)
//   version=1.0                  firmware version a.b reported by 0x03
//   language=0 / volume=5        reported by 0x03
//   config=HEX                   the configuration blob last committed by 0x06 (raw)
//   blacklist=CARD               one line per blacklisted card number (0x08 / 0x09 / 0x10)
//   subsidy=HEX                  one line per raw 12-byte subsidy record (0x13 / 0x14)
//   upgrade_length=N / upgrade_sha256=HEX / upgrade_packets=N   the last upgrade image (0x30)
//   records_acknowledged=N       records the host confirmed with the packet after a collection
//   imported_records=SHA256      records files already imported (each is imported only once)
//   record=LINE                  one line per record to hand over (format below), until 0x15
//
// A record line has 21 fields separated by '|' (spaces around fields are ignored):
//   time | name | card | level | use count | sell type | flags |
//   11 amounts (operate, personal operate, month subsidy operate, add subsidy operate,
//   giving operate, balance, personal balance, month subsidy balance, add subsidy balance,
//   giving balance, discount giving) | machine num | operator num | subsidy date
// e.g. 2024-05-01 12:30:00 | 张三 | 1001 | 1 | 7 | 1 | 1 | 12.50 | 12.50 | 0 | 0 | 0 | 87.50 |
//      87.50 | 0 | 0 | 0 | 0 | 3 | 1 |            (on one line; the subsidy date may be empty)
// flags: bit0 mode 1, bit1 mode 2, bit2 refund, bit3 error (decimal or 0x..). Amounts are in
// yuan with at most 2 decimals. The name is encoded with Encoding.Default (UTF-8 under Mono) and
// cut at a character boundary to fit 8 bytes, as OperateMachineData.BytesToEntity reads it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using BrariFen.Utils;

namespace ConsumeMachine
{
    internal sealed class MachineState
    {
        public ushort Serial;
        public int Password;
        public int Type;
        public long ClockOffsetSeconds;
        public string ClockLastSet = "";
        public byte VersionMajor = 1;
        public byte VersionMinor = 0;
        public byte Language = 0;
        public byte Volume = 5;
        public byte[] Config = new byte[0];
        public List<uint> Blacklist = new List<uint>();
        public List<byte[]> Subsidies = new List<byte[]>();
        public long UpgradeLength;
        public string UpgradeSha256 = "";
        public int UpgradePackets;
        public int RecordsAcknowledged;
        public List<string> ImportedRecords = new List<string>();
        public List<MachineRecord> Records = new List<MachineRecord>();

        public static readonly string[] TypeNames = { "consume", "subsidy", "recharge" };

        public DateTime MachineNow()
        {
            return DateTime.Now.AddSeconds(ClockOffsetSeconds);
        }

        public static MachineState Load(string path)
        {
            return Parse(File.ReadAllText(path, Encoding.UTF8));
        }

        /// <summary>Writes to a temporary file first and renames it over the state file.</summary>
        public void Save(string path)
        {
            string tmp = path + ".tmp";
            File.WriteAllText(tmp, Format(), new UTF8Encoding(false));
            try
            {
                File.Replace(tmp, path, null);
            }
            catch (Exception)
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                File.Move(tmp, path);
            }
        }

        public static MachineState Parse(string text)
        {
            MachineState st = new MachineState();
            string[] lines = text.Replace("\r", "").Split('\n');
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq <= 0)
                {
                    throw new FormatException("state line " + (n + 1) + ": no key=value");
                }
                string key = line.Substring(0, eq).Trim();
                string value = line.Substring(eq + 1).Trim();
                try
                {
                    st.Set(key, value);
                }
                catch (Exception e)
                {
                    throw new FormatException("state line " + (n + 1) + " (" + key + "): " + e.Message);
                }
            }
            return st;
        }

        private void Set(string key, string value)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            switch (key)
            {
                case "serial": Serial = ushort.Parse(value, inv); break;
                case "password": Password = int.Parse(value, inv); break;
                case "type": Type = int.Parse(value, inv); break;
                case "clock_offset_seconds": ClockOffsetSeconds = long.Parse(value, inv); break;
                case "clock_last_set": ClockLastSet = value; break;
                case "version":
                    string[] v = value.Split('.');
                    VersionMajor = byte.Parse(v[0], inv);
                    VersionMinor = v.Length > 1 ? byte.Parse(v[1], inv) : (byte)0;
                    break;
                case "language": Language = byte.Parse(value, inv); break;
                case "volume": Volume = byte.Parse(value, inv); break;
                case "config": Config = Hex.Parse(value); break;
                case "blacklist": Blacklist.Add(uint.Parse(value, inv)); break;
                case "subsidy":
                    byte[] s = Hex.Parse(value);
                    if (s.Length != 12)
                    {
                        throw new FormatException("a subsidy record is 12 bytes");
                    }
                    Subsidies.Add(s);
                    break;
                case "upgrade_length": UpgradeLength = long.Parse(value, inv); break;
                case "upgrade_sha256": UpgradeSha256 = value; break;
                case "upgrade_packets": UpgradePackets = int.Parse(value, inv); break;
                case "records_acknowledged": RecordsAcknowledged = int.Parse(value, inv); break;
                case "imported_records": ImportedRecords.Add(value); break;
                case "record": Records.Add(MachineRecord.Parse(value)); break;
                default: throw new FormatException("unknown key");
            }
        }

        public string Format()
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            StringBuilder sb = new StringBuilder();
            sb.Append("# Stand-in for the consumption/recharge/subsidy machine (stubs/ConsumeMachine): its state.\n");
            sb.Append("# key=value lines, '#' lines are comments and are rewritten on every save.\n");
            sb.Append("# Edit only while no operation is running; the stand-in re-reads this file for every frame.\n");
            sb.Append("serial=").Append(Serial).Append('\n');
            sb.Append("password=").Append(Password.ToString(inv)).Append('\n');
            sb.Append("# type: 0 consume, 1 subsidy, 2 recharge\n");
            sb.Append("type=").Append(Type).Append('\n');
            sb.Append("# machine clock = this PC's local time + offset; 0x02 sets it (clock_last_set = the time it was sent)\n");
            sb.Append("clock_offset_seconds=").Append(ClockOffsetSeconds.ToString(inv)).Append('\n');
            sb.Append("clock_last_set=").Append(ClockLastSet).Append('\n');
            sb.Append("version=").Append(VersionMajor).Append('.').Append(VersionMinor).Append('\n');
            sb.Append("language=").Append(Language).Append('\n');
            sb.Append("volume=").Append(Volume).Append('\n');
            sb.Append("# configuration blob: ").Append(Config.Length).Append(" bytes");
            if (Config.Length > 29)
            {
                sb.Append(", kind byte ").Append(Config[29]);
            }
            sb.Append('\n');
            sb.Append("config=").Append(Hex.Format(Config)).Append('\n');
            sb.Append("# blacklist: ").Append(Blacklist.Count).Append(" cards\n");
            foreach (uint card in Blacklist)
            {
                sb.Append("blacklist=").Append(card.ToString(inv)).Append('\n');
            }
            sb.Append("# subsidy list: ").Append(Subsidies.Count).Append(" raw 12-byte records\n");
            foreach (byte[] s in Subsidies)
            {
                sb.Append("#   card ").Append(BitConverter.ToUInt32(s, 0).ToString(inv))
                  .Append(", date ").Append(DateUtils.GetDate(new byte[] { s[4], s[5], s[6] }))
                  .Append(", type ").Append(s[7])
                  .Append(", amount ").Append((BitConverter.ToUInt32(s, 8) / 100m).ToString("0.00", inv)).Append('\n');
                sb.Append("subsidy=").Append(Hex.Format(s)).Append('\n');
            }
            sb.Append("# last upgrade image\n");
            sb.Append("upgrade_length=").Append(UpgradeLength.ToString(inv)).Append('\n');
            sb.Append("upgrade_sha256=").Append(UpgradeSha256).Append('\n');
            sb.Append("upgrade_packets=").Append(UpgradePackets.ToString(inv)).Append('\n');
            foreach (string h in ImportedRecords)
            {
                sb.Append("imported_records=").Append(h).Append('\n');
            }
            sb.Append("# records: ").Append(Records.Count).Append(" stored, removed only by 0x15\n");
            sb.Append("records_acknowledged=").Append(RecordsAcknowledged.ToString(inv)).Append('\n');
            sb.Append("# time | name | card | level | use count | sell type | flags | operate | personal operate | month subsidy operate |\n");
            sb.Append("#   add subsidy operate | giving operate | balance | personal balance | month subsidy balance | add subsidy balance |\n");
            sb.Append("#   giving balance | discount giving | machine num | operator num | subsidy date\n");
            foreach (MachineRecord r in Records)
            {
                sb.Append("record=").Append(r.Format()).Append('\n');
            }
            return sb.ToString();
        }

        /// <summary>Parses a records file: one record line each, '#' comments and blank lines skipped.</summary>
        public static List<MachineRecord> ReadRecordsFile(string path, out string sha256)
        {
            byte[] raw = File.ReadAllBytes(path);
            sha256 = Hex.Format(SHA256.Create().ComputeHash(raw));
            List<MachineRecord> list = new List<MachineRecord>();
            string[] lines = new UTF8Encoding(false).GetString(raw).Replace("\r", "").Split('\n');
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                try
                {
                    list.Add(MachineRecord.Parse(line));
                }
                catch (Exception e)
                {
                    throw new FormatException(path + " line " + (n + 1) + ": " + e.Message);
                }
            }
            return list;
        }
    }

    /// <summary>One consumption / recharge / subsidy record as the machine hands it over (76 bytes).</summary>
    internal sealed class MachineRecord
    {
        public const int Size = 76;

        public string Time;
        public string Name;
        public uint Card;
        public byte Level;
        public uint UseCount;
        public byte SellType;
        public byte Flags;
        public uint[] AmountCents = new uint[11];
        public ushort MachineNum;
        public ushort OperatorNum;
        public string SubsidyDate = "";

        public static MachineRecord Parse(string line)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            string[] f = line.Split('|');
            if (f.Length != 20 && f.Length != 21)
            {
                throw new FormatException("a record has 21 fields separated by '|', found " + f.Length);
            }
            for (int i = 0; i < f.Length; i++)
            {
                f[i] = f[i].Trim();
            }
            MachineRecord r = new MachineRecord();
            DateTime t = DateTime.ParseExact(f[0], "yyyy-MM-dd HH:mm:ss", inv);
            if (t.Year < 2000 || t.Year > 2255)
            {
                throw new FormatException("the year must be 2000..2255");
            }
            r.Time = t.ToString("yyyy-MM-dd HH:mm:ss", inv);
            r.Name = FitName(f[1]);
            r.Card = uint.Parse(f[2], inv);
            r.Level = byte.Parse(f[3], inv);
            r.UseCount = uint.Parse(f[4], inv);
            r.SellType = byte.Parse(f[5], inv);
            r.Flags = f[6].StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? byte.Parse(f[6].Substring(2), NumberStyles.HexNumber, inv)
                : byte.Parse(f[6], inv);
            for (int i = 0; i < 11; i++)
            {
                decimal yuan = decimal.Parse(f[7 + i], NumberStyles.Number, inv);
                decimal cents = yuan * 100m;
                if (cents != decimal.Truncate(cents) || cents < 0 || cents > uint.MaxValue)
                {
                    throw new FormatException("amount " + f[7 + i] + " must be 0..42949672.95 with at most 2 decimals");
                }
                r.AmountCents[i] = (uint)cents;
            }
            r.MachineNum = ushort.Parse(f[18], inv);
            r.OperatorNum = ushort.Parse(f[19], inv);
            string sd = f.Length > 20 ? f[20] : "";
            if (sd.Length > 0 && sd != "-")
            {
                DateTime d = DateTime.ParseExact(sd, "yyyy-MM-dd", inv);
                r.SubsidyDate = d.ToString("yyyy-MM-dd", inv);
            }
            return r;
        }

        /// <summary>Cuts the name at a character boundary so that it fits 8 bytes of Encoding.Default.</summary>
        private static string FitName(string name)
        {
            string fitted = name;
            while (Encoding.Default.GetByteCount(fitted) > 8)
            {
                int cut = fitted.Length - 1;
                if (cut > 0 && char.IsLowSurrogate(fitted[cut]))
                {
                    cut--;
                }
                fitted = fitted.Substring(0, cut);
            }
            if (fitted != name)
            {
                Console.Error.WriteLine("record name '" + name + "' cut to '" + fitted + "' (8 bytes)");
            }
            return fitted;
        }

        public string Format()
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            StringBuilder sb = new StringBuilder();
            sb.Append(Time).Append(" | ").Append(Name).Append(" | ").Append(Card.ToString(inv))
              .Append(" | ").Append(Level).Append(" | ").Append(UseCount.ToString(inv))
              .Append(" | ").Append(SellType).Append(" | ").Append(Flags);
            foreach (uint c in AmountCents)
            {
                sb.Append(" | ").Append((c / 100m).ToString("0.00", inv));
            }
            sb.Append(" | ").Append(MachineNum).Append(" | ").Append(OperatorNum).Append(" |");
            if (SubsidyDate.Length > 0)
            {
                sb.Append(' ').Append(SubsidyDate);
            }
            return sb.ToString();
        }

        /// <summary>The 76-byte layout that OperateMachineData.BytesToEntity decodes.</summary>
        public byte[] Encode()
        {
            byte[] b = new byte[Size];
            Array.Copy(DateUtils.GetDateTime(Time), 0, b, 0, 6);
            byte[] name = Encoding.Default.GetBytes(Name);
            Array.Copy(name, 0, b, 6, Math.Min(8, name.Length));
            Array.Copy(BitConverter.GetBytes(Card), 0, b, 14, 4);
            b[18] = Level;
            Array.Copy(BitConverter.GetBytes(UseCount), 0, b, 19, 4);
            b[23] = SellType;
            b[24] = Flags;
            for (int i = 0; i < 11; i++)
            {
                Array.Copy(BitConverter.GetBytes(AmountCents[i]), 0, b, 25 + 4 * i, 4);
            }
            Array.Copy(BitConverter.GetBytes(MachineNum), 0, b, 69, 2);
            Array.Copy(BitConverter.GetBytes(OperatorNum), 0, b, 71, 2);
            Array.Copy(DateUtils.GetDate(SubsidyDate), 0, b, 73, 3);
            return b;
        }
    }

    internal static class Hex
    {
        public static string Format(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte x in bytes)
            {
                sb.Append(x.ToString("x2"));
            }
            return sb.ToString();
        }

        public static byte[] Parse(string hex)
        {
            hex = hex.Replace(" ", "");
            if (hex.Length % 2 != 0)
            {
                throw new FormatException("odd number of hex digits");
            }
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++)
            {
                b[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return b;
        }
    }
}
