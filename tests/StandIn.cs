using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using usbLan;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the amplifier stand-in from stubs/ on a free loopback port and, when a test asks for the
// USB side, a socat pseudo-terminal linked to it; both are stopped when the test ends.
sealed class StandIn : IDisposable
{
    readonly Process standIn;
    Process socat;
    readonly StringBuilder log = new StringBuilder();
    readonly ManualResetEvent listening = new ManualResetEvent(false);
    public readonly int Port;
    public string SerialPortName { get { return "/dev/ttyUSBtest" + Port; } }

    public StandIn()
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AmplifierStandIn.exe");
        standIn = Start("mono", exe + " 0");
        standIn.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); listening.Set(); };
        standIn.BeginOutputReadLine();
        Assert.True(listening.WaitOne(10000), "the stand-in did not start");
        Port = int.Parse(Log.Trim().Substring(Log.Trim().LastIndexOf(':') + 1));
    }

    static Process Start(string file, string arguments)
    {
        return Process.Start(new ProcessStartInfo(file, arguments)
        {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
        });
    }

    public string Log { get { lock (log) return log.ToString(); } }

    // The stand-in answers the next command with this error code.
    public void FailNext(string code)
    {
        standIn.StandardInput.WriteLine(code);
        standIn.StandardInput.Flush();
        Thread.Sleep(300);
    }

    public Socket OpenTcp() { return commonModule.openConnectTCP("127.0.0.1", "127.0.0.1", Port); }

    // A loopback port that nothing listens on.
    public static int ClosedPort()
    {
        var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void LinkSerial() { socat = LinkSerial(SerialPortName, Port); }

    // A pseudo-terminal at link whose other side is a TCP connection to port.
    public static Process LinkSerial(string link, int port)
    {
        Process linked = Start("socat", "pty,link=" + link + ",raw,echo=0 tcp:127.0.0.1:" + port);
        for (int i = 0; i < 100 && !File.Exists(link); i++) Thread.Sleep(50);
        return linked;
    }

    public SerialPort OpenUsb()
    {
        LinkSerial();
        return commonModule.openConnectUSB(SerialPortName, 115200);
    }

    public void Dispose()
    {
        if (socat != null) { socat.Kill(); socat.WaitForExit(); File.Delete(SerialPortName); }
        standIn.Kill();
        standIn.WaitForExit();
    }
}
