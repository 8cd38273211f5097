using System.IO.Ports;
using usbLan;
using Xunit;

// The USB-only sweep, hop and signal commands, through the serial link.
public class UsbSignalTests : System.IDisposable
{
    readonly StandIn device = new StandIn();
    readonly SerialPort port;

    public UsbSignalTests() { port = device.OpenUsb(); }

    public void Dispose()
    {
        commonModule.closeConnectUSB(port);
        device.Dispose();
    }

    [Fact]
    public void ASweepThatIsSetReadsBack()
    {
        Assert.Equal("OK", emcBenchtopAmplifier.SetSweepUSB(port, 1.5m, 0.1m, 2.5m, 50m, -5m).TrimEnd('\0'));
        // Read back with three decimals for the frequencies, none for the delay and one for the
        // level.
        Assert.Equal("1.500,0.100,2.500,50,-5.0", emcBenchtopAmplifier.GetSweepUSB(port));
        Assert.Equal("E5", emcBenchtopAmplifier.SetSweepUSB(port, 1.5m, 0.1m, 2.5m, 50m, 5m));
        Assert.Equal("OK", emcBenchtopAmplifier.SetSweepStatusUSB(port, true).TrimEnd('\0'));
        Assert.Equal("1", emcBenchtopAmplifier.GetSweepStatusUSB(port));
    }

    [Fact]
    public void AHopThatIsSetReadsBack()
    {
        Assert.Equal("OK", emcBenchtopAmplifier.SetHopUSB(port, 3m, 2.25m, -7.5m, 20m).TrimEnd('\0'));
        Assert.Equal("3,2.250,-7.5,20", emcBenchtopAmplifier.GetHopUSB(port, 3m));
        Assert.Equal("E5", emcBenchtopAmplifier.GetHopUSB(port, 4m));
        Assert.Equal("OK", emcBenchtopAmplifier.SetHopStatus(port, true).TrimEnd('\0'));
        Assert.Equal("1", emcBenchtopAmplifier.GetHopStatus(port));
    }

    [Fact]
    public void TheSignalLevelKeepsToItsRangeAndTheModeReadsBack()
    {
        Assert.Equal("-30.0,0.0", emcBenchtopAmplifier.GetLevelRange(port));
        Assert.Equal("OK", emcBenchtopAmplifier.SetSigLevelUSB(port, -12.5m).TrimEnd('\0'));
        // 5 lies outside the -30.0 to 0.0 range read above.
        Assert.Equal("E5", emcBenchtopAmplifier.SetSigLevelUSB(port, 5m).TrimEnd('\0'));
        Assert.Equal("OK", emcBenchtopAmplifier.SetSigModeUSB(port, true).TrimEnd('\0'));
        Assert.Equal("1", emcBenchtopAmplifier.GetSigModeUSB(port));
    }
}
