using System.Globalization;
using System.Net.Sockets;
using System.Threading;
using usbLan;
using Xunit;

public class AmplifierTests : System.IDisposable
{
    readonly StandIn device = new StandIn();
    readonly Socket link;

    public AmplifierTests() { link = device.OpenTcp(); }

    public void Dispose()
    {
        commonModule.closeConnectTCP(link);
        device.Dispose();
    }

    [Fact]
    public void SettersChangeWhatGettersReadOverTcp()
    {
        Assert.Equal("OK", emcBenchtopAmplifier.setOutputStatusTCP(link, true));
        Assert.True(emcBenchtopAmplifier.getOutputStatusTCP(link));
        Assert.Equal("OK", emcBenchtopAmplifier.setFrequencyTCP(link, 2.5m));
        Assert.Equal(2.5m, emcBenchtopAmplifier.getFrequencyTCP(link));
        Assert.Equal("OK", emcBenchtopAmplifier.setAttenuationTCP(link, 3.5m));
        Assert.Equal(3.5m, emcBenchtopAmplifier.getAttenuationTCP(link));
        Assert.Equal("OK", emcBenchtopAmplifier.setOutputPowerTCP(link, 46m));
        Assert.Equal(46m, emcBenchtopAmplifier.getOutputPowerTCP(link));
        Assert.Equal("OK", emcBenchtopAmplifier.setAlcStatusTCP(link, true));
        decimal alcPower;
        Assert.True(emcBenchtopAmplifier.getAlcStatusTCP(link, out alcPower));
        Assert.Equal(46m, alcPower);
        Assert.Equal("OK", emcBenchtopAmplifier.SetAGCTCP(link, true, 15m));
        decimal agcValue, gain;
        Assert.True(emcBenchtopAmplifier.GetAGCTCP(link, out agcValue, out gain));
        Assert.Equal(15m, agcValue);
        Assert.Equal(43.5m, gain);
        Assert.Equal("OK", emcBenchtopAmplifier.SetPowerSupplyTCP(link, false));
        Assert.False(emcBenchtopAmplifier.GetPowerSupplyTCP(link));
    }

    [Fact]
    public void ReadOnlyGettersAnswerFromTheState()
    {
        emcBenchtopAmplifier.setOutputPowerTCP(link, 46m);
        emcBenchtopAmplifier.setAttenuationTCP(link, 3.5m);
        // By the same input power formula this is 46 - 40 - 3.5 = 2.5.
        Assert.Equal("2.5", emcBenchtopAmplifier.getInputPowerTCP(link));
        Assert.Equal("1.20", emcBenchtopAmplifier.getOutputVswrTCP(link));
        Assert.Equal(35.0m, emcBenchtopAmplifier.getTemperatureTCP(link));
        // The alarm needs output on and power above 45, so 46 with output off reads 0.
        Assert.Equal("0", emcBenchtopAmplifier.getAlarmTCP(link));
        Assert.Equal(0, emcBenchtopAmplifier.getWorkstatusTCP(link));
        emcBenchtopAmplifier.setOutputStatusTCP(link, true);
        Assert.Equal("1", emcBenchtopAmplifier.getAlarmTCP(link));
        Assert.Equal(1, emcBenchtopAmplifier.getWorkstatusTCP(link));
    }

    [Fact]
    public void RangesSplitIntoLowAndHighOnBothLinks()
    {
        Assert.Equal(new[] { 0.800m, 6.000m }, emcBenchtopAmplifier.getFrequencyRangeTCP(link));
        Assert.Equal(new[] { 0.0m, 31.5m }, emcBenchtopAmplifier.getAttenuationRangeTCP(link));
        var port = device.OpenUsb();
        Assert.Equal(new[] { 0.800m, 6.000m }, emcBenchtopAmplifier.getFrequencyRangeUSB(port));
        Assert.Equal(new[] { 0.0m, 31.5m }, emcBenchtopAmplifier.getAttenuationRangeUSB(port));
        commonModule.closeConnectUSB(port);
    }

    [Fact]
    public void AnErrorCodeIsRecordedAndAGoodReplyClearsIt()
    {
        device.FailNext("E4");
        Assert.Equal(0m, emcBenchtopAmplifier.getFrequencyTCP(link));
        Assert.True(emcBenchtopAmplifier.getErrorOccur());
        Assert.Equal("E4", emcBenchtopAmplifier.getErrorCode());
        // A good reply is expected to clear the flag; the frequency is still the default 1.000.
        Assert.Equal(1.000m, emcBenchtopAmplifier.getFrequencyTCP(link));
        Assert.False(emcBenchtopAmplifier.getErrorOccur());
        var port = device.OpenUsb();
        device.FailNext("E5");
        // A failed range read is expected to give two zeros, and the code is recorded even though
        // it came over USB.
        Assert.Equal(new decimal[2], emcBenchtopAmplifier.getAttenuationRangeUSB(port));
        Assert.Equal("E5", emcBenchtopAmplifier.getErrorCode());
        Assert.Equal(1.000m, emcBenchtopAmplifier.getFrequencyUSB(port));
        Assert.False(emcBenchtopAmplifier.getErrorOccur());
        commonModule.closeConnectUSB(port);
    }

    [Fact]
    public void NumbersAreSentAndReadWithAPointWhateverTheCulture()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal("OK", emcBenchtopAmplifier.setFrequencyTCP(link, 2.5m));
            Assert.Equal("OK", emcBenchtopAmplifier.setAttenuationTCP(link, 12.25m));
            Assert.Equal("OK", emcBenchtopAmplifier.SetAGCTCP(link, true, 15m));
            Assert.Equal(2.5m, emcBenchtopAmplifier.getFrequencyTCP(link));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
        Assert.Contains("EMC:SetFreq 2.500;", device.Log);
        Assert.Contains("EMC:SetATT 12.3;", device.Log);
        Assert.Contains("EMC:SetAGC 115.0;", device.Log);
    }
}
