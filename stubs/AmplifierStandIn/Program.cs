/*
 * Stand-in for the bench-top RF amplifier, a device that is not to be had here. It keeps the
 * device state and answers the command protocol (../shared/amplifier-protocol.md) over TCP on
 * 127.0.0.1, port 5100 or the port given as the first argument (0 picks a free one). Every
 * connection talks to the same device; stubs/start-standin.sh links a serial pseudo-terminal to
 * it with socat. Each command received and each answer is logged to the console. A line E1..E5
 * typed on its console makes it answer the next command with that error code, as a faulty device
 * would, to try the client's error path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AmplifierStandIn
{
    class Device
    {
        const decimal FreqMin = 0.800m, FreqMax = 6.000m, LevelMin = -30.0m, LevelMax = 0.0m;
        static readonly string[] setters = { "SetBaudrate", "EMC:SetOutputStatus", "EMC:SetFreq", "EMC:SetATT",
            "EMC:SetOutPower", "EMC:SetAlcStatus", "EMC:SetPowerSupply", "EMC:SetAGC", "EMC:SetSweep",
            "EMC:SetSweepStatus", "EMC:SetHop", "EMC:GetHop?", "EMC:SetHopStatus", "EMC:SetSigLevel", "EMC:SetSigMode" };

        bool output, alc, agc, supply, sweepOn, hopOn, sigMode;
        int baudrate;
        decimal frequency, attenuation, power, agcValue, sigLevel;
        decimal[] sweep;
        Dictionary<int, decimal[]> hops;
        public string FailNext;

        public Device() { Reset(); }

        void Reset()
        {
            output = alc = agc = sweepOn = hopOn = sigMode = false;
            supply = true;
            baudrate = 115200;
            frequency = 1.000m; attenuation = 0.0m; power = 30.0m; agcValue = 0.0m; sigLevel = -10.0m;
            sweep = new[] { FreqMin, 0.100m, FreqMax, 100m, sigLevel };
            hops = new Dictionary<int, decimal[]>();
        }

        // Answers one command as received, its ';' included; null where the device gives no answer.
        public string Answer(string text)
        {
            if (!text.EndsWith(";")) return "E1";
            string body = text.Substring(0, text.Length - 1).Trim();
            int space = body.IndexOf(' ');
            string word = space < 0 ? body : body.Substring(0, space);
            string value = space < 0 ? null : body.Substring(space + 1).Trim();
            lock (this)
            {
                string fail = FailNext;
                FailNext = null;
                if (fail != null) return fail;
                try
                {
                    if (setters.Contains(word))
                        return value == null ? "E3" : Set(word, value);
                    if (value != null) return "E2";
                    return Get(word);
                }
                catch (DeviceError e)
                {
                    return e.Message;
                }
            }
        }

        string Get(string word)
        {
            decimal inPower = power - 40.0m - attenuation;
            switch (word)
            {
                case "*IDN?": return "AMP-STANDIN,SN0001,FW1.0";
                case "GetMAC?": return "02:00:00:00:00:01";
                case "Reset": Reset(); return null;
                case "EMC:GetOutputStatus?":
                case "getWorkstatus?": return Flag(output);
                case "EMC:GetFreq?": return F(frequency, 3);
                case "EMC:GetATT?": return F(attenuation, 1);
                case "EMC:GetOutPower?": return F(power, 1);
                case "EMC:GetAlcStatus?": return Flag(alc) + "," + F(power, 1);
                case "EMC:GetInPower?": return F(inPower, 1);
                case "EMC:GetOutVSWR?": return "1.20";
                case "EMC:GetTemp?": return "35.0";
                case "EMC:GetFreqRange?": return F(FreqMin, 3) + "-" + F(FreqMax, 3);
                case "EMC:GetAttRange?": return "0.0-31.5";
                case "EMC:GetAlarm?": return output && power > 45.0m ? "1" : "0";
                case "EMC:GetPowerSupply?": return Flag(supply);
                case "EMC:GetAGC?": return Flag(agc) + "," + F(agcValue, 1) + "," + F(power - inPower, 1);
                case "EMC:GetSweep?": return F(sweep[0], 3) + "," + F(sweep[1], 3) + "," + F(sweep[2], 3) + "," + F(sweep[3], 0) + "," + F(sweep[4], 1);
                case "EMC:GetSweepStatus?": return Flag(sweepOn);
                case "EMC:GetHopStatus?": return Flag(hopOn);
                case "EMC:GetLevelRange?": return F(LevelMin, 1) + "," + F(LevelMax, 1);
                case "EMC:GetSigMode?": return Flag(sigMode);
            }
            // A known command word run together with its value lacks the space.
            return setters.Any(s => word.StartsWith(s)) ? "E3" : "E2";
        }

        string Set(string word, string value)
        {
            switch (word)
            {
                case "SetBaudrate":
                    decimal rate = Number(value, 0m, decimal.MaxValue);
                    if (rate != 9600m && rate != 115200m) throw new DeviceError("E5");
                    baudrate = (int)rate;
                    Console.WriteLine("   baud rate is now " + baudrate);
                    break;
                case "EMC:SetOutputStatus": output = Flag(value); break;
                case "EMC:SetFreq": frequency = Number(value, FreqMin, FreqMax); break;
                case "EMC:SetATT": attenuation = Number(value, 0.0m, 31.5m); break;
                case "EMC:SetOutPower": power = Number(value, 0.0m, 50.0m); break;
                case "EMC:SetAlcStatus": alc = Flag(value); break;
                case "EMC:SetPowerSupply": supply = Flag(value); break;
                case "EMC:SetAGC":
                    bool flag = Flag(value.Substring(0, 1));
                    agcValue = Number(value.Substring(1), 0.0m, 50.0m);
                    agc = flag;
                    break;
                case "EMC:SetSweep":
                    decimal[] s = Numbers(value, 5);
                    Number(s[0], FreqMin, s[2]); Number(s[2], FreqMin, FreqMax); Number(s[4], LevelMin, LevelMax);
                    sweep = s;
                    break;
                case "EMC:SetHop":
                    decimal[] h = Numbers(value, 4);
                    if (h[0] != decimal.Truncate(h[0])) throw new DeviceError("E4");
                    Number(h[0], 1m, 32m); Number(h[1], FreqMin, FreqMax); Number(h[2], LevelMin, LevelMax);
                    hops[(int)h[0]] = h;
                    break;
                case "EMC:GetHop?":
                    decimal[] hop;
                    if (!hops.TryGetValue((int)Number(value, 1m, 32m), out hop)) throw new DeviceError("E5");
                    return F(hop[0], 0) + "," + F(hop[1], 3) + "," + F(hop[2], 1) + "," + F(hop[3], 0);
                case "EMC:SetSweepStatus": sweepOn = Flag(value); break;
                case "EMC:SetHopStatus": hopOn = Flag(value); break;
                case "EMC:SetSigLevel": sigLevel = Number(value, LevelMin, LevelMax); break;
                case "EMC:SetSigMode": sigMode = Flag(value); break;
            }
            return "OK";
        }

        static string Flag(bool b) { return b ? "1" : "0"; }

        static bool Flag(string s)
        {
            if (s != "0" && s != "1") throw new DeviceError("E4");
            return s == "1";
        }

        static string F(decimal d, int decimals) { return d.ToString("F" + decimals, CultureInfo.InvariantCulture); }

        static decimal Number(string s, decimal min, decimal max)
        {
            decimal d;
            if (!decimal.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
                throw new DeviceError("E4");
            return Number(d, min, max);
        }

        static decimal Number(decimal d, decimal min, decimal max)
        {
            if (d < min || d > max) throw new DeviceError("E5");
            return d;
        }

        static decimal[] Numbers(string s, int count)
        {
            string[] parts = s.Split(',');
            if (parts.Length != count) throw new DeviceError("E4");
            return parts.Select(p => Number(p.Trim(), decimal.MinValue, decimal.MaxValue)).ToArray();
        }
    }

    class DeviceError : Exception
    {
        public DeviceError(string code) : base(code) { }
    }

    class Program
    {
        static readonly Device device = new Device();

        static void Main(string[] args)
        {
            var listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 5100);
            listener.Start();
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    if (System.Text.RegularExpressions.Regex.IsMatch(line.Trim(), "^E[1-5]$"))
                        lock (device) device.FailNext = line.Trim();
            }) { IsBackground = true }.Start();
            Console.WriteLine("Amplifier stand-in listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                Socket client = listener.AcceptSocket();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        // Commands end in ';'; text that stops coming for 100 ms without one is answered E1.
        static void Serve(Socket client)
        {
            var pending = new StringBuilder();
            var buffer = new byte[1024];
            try
            {
                while (true)
                {
                    if (pending.ToString().Trim().Length > 0 && !client.Poll(100000, SelectMode.SelectRead))
                    {
                        Reply(client, pending.ToString());
                        pending.Clear();
                        continue;
                    }
                    int n = client.Receive(buffer);
                    if (n == 0) break;
                    pending.Append(Encoding.UTF8.GetString(buffer, 0, n));
                    int end;
                    while ((end = pending.ToString().IndexOf(';')) >= 0)
                    {
                        Reply(client, pending.ToString(0, end + 1).TrimStart());
                        pending.Remove(0, end + 1);
                    }
                }
            }
            catch (SocketException) { }
            client.Close();
        }

        static void Reply(Socket client, string command)
        {
            string answer = device.Answer(command);
            Console.WriteLine("<- " + command.Trim() + "   -> " + (answer ?? "(no answer)"));
            if (answer != null) client.Send(Encoding.UTF8.GetBytes(answer));
        }
    }
}
