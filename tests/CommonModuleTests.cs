using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using usbLan;
using Xunit;

public class CommonModuleTests : System.IDisposable
{
    readonly StandIn device = new StandIn();

    public void Dispose() { device.Dispose(); }

    [Fact]
    public void LocalIPsAreIPv4Addresses()
    {
        string[] ips = commonModule.getLocalIPs();
        Assert.NotEmpty(ips);
        foreach (string ip in ips)
            Assert.Equal(AddressFamily.InterNetwork, IPAddress.Parse(ip).AddressFamily);
    }

    [Fact]
    public void TheSerialLinkIsListedAmongThePorts()
    {
        device.LinkSerial();
        Assert.Contains(device.SerialPortName, commonModule.getCOMnames());
    }

    [Fact]
    public void TcpConnectReadsIdentityAndMacThenCloses()
    {
        Socket link = device.OpenTcp();
        Assert.Equal("AMP-STANDIN,SN0001,FW1.0", commonModule.getProductInformationTCP(link));
        Assert.Equal("02:00:00:00:00:01", commonModule.getMAC_TCP(link));
        commonModule.closeConnectTCP(link);
        Assert.False(link.Connected);
    }

    [Fact]
    public void TcpConnectToAClosedPortFails()
    {
        // ClosedPort binds a free port and releases it, so a connect there should be refused.
        Assert.ThrowsAny<SocketException>(() => commonModule.openConnectTCP("127.0.0.1", "127.0.0.1", StandIn.ClosedPort()));
    }

    [Fact]
    public void UsbReadKeepsAReplySentInBursts()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        string link = device.SerialPortName + "b";
        var socat = StandIn.LinkSerial(link, ((IPEndPoint)listener.LocalEndpoint).Port);
        NetworkStream amplifier = listener.AcceptTcpClient().GetStream();
        var port = commonModule.openConnectUSB(link, 115200);
        // This task plays the amplifier. It consumes the request, then sends the identity in eight
        // 3-byte pieces 25 ms apart, about 200 ms in all. The read must therefore keep collecting
        // until the reply is complete rather than return the first piece.
        Task.Run(() =>
        {
            amplifier.Read(new byte[64], 0, 64);
            foreach (string burst in new[] { "AMP", "-ST", "AND", "IN,", "SN0", "001", ",FW", "1.0" })
            {
                amplifier.Write(Encoding.ASCII.GetBytes(burst), 0, burst.Length);
                Thread.Sleep(25);
            }
        });
        Assert.Equal("AMP-STANDIN,SN0001,FW1.0", commonModule.getProductInformationUSB(port).TrimEnd('\0'));
        commonModule.closeConnectUSB(port);
        socat.Kill();
        File.Delete(link);
        listener.Stop();
    }

    [Fact]
    public void UsbConnectReadsIdentityAndMacThenCloses()
    {
        var port = device.OpenUsb();
        Assert.Equal("AMP-STANDIN,SN0001,FW1.0", commonModule.getProductInformationUSB(port).TrimEnd('\0'));
        Assert.Equal("02:00:00:00:00:01", commonModule.getMAC_USB(port).TrimEnd('\0'));
        commonModule.closeConnectUSB(port);
        Assert.False(port.IsOpen);
    }

    [Fact]
    public void ResetOverEitherLinkRestoresTheDefaults()
    {
        Socket link = device.OpenTcp();
        emcBenchtopAmplifier.setFrequencyTCP(link, 2.5m);
        commonModule.resetDeviceTCP(link);
        Assert.Equal(1.000m, emcBenchtopAmplifier.getFrequencyTCP(link));
        var port = device.OpenUsb();
        emcBenchtopAmplifier.setOutputStatusUSB(port, true);
        commonModule.resetDeviceUSB(port);
        Assert.False(emcBenchtopAmplifier.getOutputStatusTCP(link));
        commonModule.closeConnectUSB(port);
        commonModule.closeConnectTCP(link);
    }

    [Fact]
    public void SetBaudrateSendsTheRate()
    {
        var port = device.OpenUsb();
        Assert.Equal("OK", commonModule.setBaudrateUSB(port, 9600).TrimEnd('\0'));
        Assert.Contains("baud rate is now 9600", device.Log);
        Assert.Equal("E5", commonModule.setBaudrateUSB(port, 1).TrimEnd('\0'));
        commonModule.closeConnectUSB(port);
    }
}
