/*
 * Checks that queryErrorDescription gives the fixed text for each device error code, E1 through E5
 * in order.
 */
using usbLan;
using Xunit;

public class ErrorTextTests
{
    [Fact]
    public void EachDeviceCodeHasItsDescription()
    {
        string[] expected = { "Missing semicolon", "Incorrect command", "Missing space character",
                              "Incorrect parameter format", "Out of range parameters" };
        for (int i = 0; i < 5; i++)
            Assert.Equal(expected[i], commonModule.queryErrorDescription("E" + (i + 1)));
    }
}
