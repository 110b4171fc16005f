// Test helper for the stand-in for the consumption / recharge / subsidy machine
// (stubs/ConsumeMachine): starts it under mono on a free port with a temporary state file,
// reads its state back, and stops it. The program reaches it through its own ConsumeService:
//   using (var m = MachineStandIn.Start(1234, 888))
//       new ConsumeService(Global.ConnType.SOCKET, m.Serial, "127.0.0.1", m.Port, m.Password) ...
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BrariFen.Tests
{
    internal sealed class MachineStandIn : IDisposable
    {
        public const int Consume = 0;
        public const int Subsidy = 1;
        public const int Recharge = 2;

        private Process process;
        private readonly List<string> output = new List<string>();

        public ushort Serial { get; private set; }
        public int Password { get; private set; }
        public int Type { get; private set; }
        public int Port { get; private set; }
        /// <summary>Temporary folder holding the state file (and the records file); removed by Dispose.</summary>
        public string Folder { get; private set; }
        public string StatePath { get; private set; }

        /// <summary>
        /// Starts the stand-in. records: optional record lines (format in
        /// stubs/ConsumeMachine/MachineState.cs), written to a records file given on its command line.
        /// </summary>
        public static MachineStandIn Start(ushort serial, int password, int type = Consume, IEnumerable<string> records = null)
        {
            MachineStandIn m = new MachineStandIn();
            m.Serial = serial;
            m.Password = password;
            m.Type = type;
            m.Folder = Path.Combine(Path.GetTempPath(), "consume-machine-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m.Folder);
            m.StatePath = Path.Combine(m.Folder, "machine.state");
            try
            {
                m.Launch(0, m.WriteRecords(records));
            }
            catch
            {
                m.Dispose();
                throw;
            }
            return m;
        }

        /// <summary>Path of ConsumeMachine.exe built beside the tests (same configuration first).</summary>
        public static string ExePath()
        {
            string env = Environment.GetEnvironmentVariable("CONSUME_MACHINE_EXE");
            if (!string.IsNullOrEmpty(env))
            {
                return env;
            }
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "BrariFen.csproj")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            if (dir == null)
            {
                throw new InvalidOperationException("repository root (BrariFen.csproj) not found above " + AppDomain.CurrentDomain.BaseDirectory);
            }
            string first = AppDomain.CurrentDomain.BaseDirectory.Contains("Release") ? "Release" : "Debug";
            string second = first == "Release" ? "Debug" : "Release";
            foreach (string config in new[] { first, second })
            {
                string exe = Path.Combine(dir, "stubs", "ConsumeMachine", "bin", config, "net48", "ConsumeMachine.exe");
                if (File.Exists(exe))
                {
                    return exe;
                }
            }
            throw new InvalidOperationException("ConsumeMachine.exe not built: dotnet build stubs/ConsumeMachine/ConsumeMachine.csproj");
        }

        private void Launch(int port, string recordsPath)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            string args = "\"" + ExePath() + "\" --port " + port.ToString(inv) + " --serial " + Serial.ToString(inv)
                + " --password " + Password.ToString(inv) + " --type " + Type.ToString(inv) + " --state \"" + StatePath + "\"";
            if (recordsPath != null)
            {
                args += " --records \"" + recordsPath + "\"";
            }
            ProcessStartInfo psi = new ProcessStartInfo("mono", args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.StandardOutputEncoding = Encoding.UTF8;
            psi.StandardErrorEncoding = Encoding.UTF8;
            ManualResetEvent ready = new ManualResetEvent(false);
            Process p = new Process();
            p.StartInfo = psi;
            p.Start();
            process = p;
            // Plain threads read its output: Mono's BeginOutputReadLine would hold thread-pool
            // threads, and the program's SocketDevice gives its async connect only 200 ms.
            foreach (StreamReader reader in new[] { p.StandardOutput, p.StandardError })
            {
                StreamReader r = reader;
                Thread t = new Thread(() =>
                {
                    string line;
                    while ((line = r.ReadLine()) != null)
                    {
                        lock (output)
                        {
                            output.Add(line);
                        }
                        const string mark = "listening on 127.0.0.1:";
                        int at = line.IndexOf(mark, StringComparison.Ordinal);
                        if (at >= 0)
                        {
                            string rest = line.Substring(at + mark.Length);
                            int end = rest.IndexOf(' ');
                            Port = int.Parse(end < 0 ? rest : rest.Substring(0, end), inv);
                            ready.Set();
                        }
                    }
                });
                t.IsBackground = true;
                t.Start();
            }
            for (int waited = 0; !ready.WaitOne(100); waited += 100)
            {
                if (p.HasExited || waited > 20000)
                {
                    throw new InvalidOperationException("the machine stand-in did not start:\n" + Output);
                }
            }
            WarmUpConnect();
        }

        /// <summary>
        /// The program's SocketDevice waits only 100 ms + 100 ms for its asynchronous connect, and
        /// under Mono the first BeginConnect of a process (while child processes start) can take
        /// longer. One connect made here, the same way, without a frame, pays that cost up front.
        /// </summary>
        private void WarmUpConnect()
        {
            using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                IAsyncResult r = s.BeginConnect("127.0.0.1", Port, null, null);
                if (r.AsyncWaitHandle.WaitOne(10000))
                {
                    s.EndConnect(r);
                    s.Shutdown(SocketShutdown.Both);
                }
            }
        }

        /// <summary>Everything the stand-in printed so far (one line per frame it handled).</summary>
        public string Output
        {
            get
            {
                lock (output)
                {
                    return string.Join("\n", output);
                }
            }
        }

        /// <summary>
        /// Stops and starts it again on the same port and state file (state survives);
        /// records: optional new record lines, added to the ones it holds.
        /// </summary>
        public void Restart(IEnumerable<string> records = null)
        {
            int port = Port;
            Stop();
            Launch(port, WriteRecords(records));
        }

        /// <summary>Writes record lines to a new records file in Folder; null when there are none.</summary>
        private string WriteRecords(IEnumerable<string> records)
        {
            if (records == null)
            {
                return null;
            }
            string recordsPath = Path.Combine(Folder, "records-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(recordsPath, records, new UTF8Encoding(false));
            return recordsPath;
        }

        /// <summary>The state file as key → values (in file order), comments left out.</summary>
        public Dictionary<string, List<string>> ReadState()
        {
            Dictionary<string, List<string>> d = new Dictionary<string, List<string>>();
            foreach (string raw in File.ReadAllLines(StatePath, Encoding.UTF8))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq <= 0)
                {
                    continue;
                }
                string key = line.Substring(0, eq).Trim();
                List<string> values;
                if (!d.TryGetValue(key, out values))
                {
                    values = new List<string>();
                    d[key] = values;
                }
                values.Add(line.Substring(eq + 1).Trim());
            }
            return d;
        }

        /// <summary>The single value of a key, or "" when absent.</summary>
        public string Get(string key)
        {
            List<string> v;
            return ReadState().TryGetValue(key, out v) && v.Count > 0 ? v[0] : "";
        }

        public List<string> GetAll(string key)
        {
            List<string> v;
            return ReadState().TryGetValue(key, out v) ? v : new List<string>();
        }

        public List<uint> Blacklist
        {
            get { return GetAll("blacklist").ConvertAll(s => uint.Parse(s, CultureInfo.InvariantCulture)); }
        }

        /// <summary>Raw 12-byte subsidy records as received.</summary>
        public List<byte[]> Subsidies
        {
            get { return GetAll("subsidy").ConvertAll(FromHex); }
        }

        /// <summary>The configuration blob last committed by 0x06 (empty when none).</summary>
        public byte[] Config
        {
            get { return FromHex(Get("config")); }
        }

        /// <summary>Record lines still on the machine (removed only by 0x15).</summary>
        public List<string> Records
        {
            get { return GetAll("record"); }
        }

        public long ClockOffsetSeconds
        {
            get { return long.Parse(Get("clock_offset_seconds"), CultureInfo.InvariantCulture); }
        }

        /// <summary>Adds record lines to the state file; call only while no operation is running.</summary>
        public void AddRecords(params string[] lines)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string l in lines)
            {
                sb.Append("record=").Append(l).Append('\n');
            }
            File.AppendAllText(StatePath, sb.ToString(), new UTF8Encoding(false));
        }

        private static byte[] FromHex(string hex)
        {
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++)
            {
                b[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return b;
        }

        public void Stop()
        {
            Process p = process;
            process = null;
            if (p == null)
            {
                return;
            }
            try
            {
                if (!p.HasExited)
                {
                    p.Kill();
                }
                p.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            p.Dispose();
        }

        public void Dispose()
        {
            Stop();
            try
            {
                if (Folder != null && Directory.Exists(Folder))
                {
                    Directory.Delete(Folder, true);
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
