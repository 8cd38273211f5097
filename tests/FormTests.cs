/*
 * Drives the amplifier form without user input: private controls are read by field name through
 * reflection, and click handlers are invoked directly with a null sender. Each test builds the
 * form on its own STA thread running a message loop, performs its steps once the form is shown,
 * then closes it. Meanwhile a timer closes any other open form and keeps its text in popup. An
 * exception from the steps is carried back and rethrown on the test thread so the test fails.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TestDll.controlInterface;
using Xunit;

// Drives a real emcBenchtopAmplifierForm (under Xvfb) through its own handlers.
public class FormTests : IDisposable
{
    readonly StandIn device = new StandIn();
    emcBenchtopAmplifierForm form;
    string popup;

    public void Dispose() { device.Dispose(); }

    T Control<T>(string name)
    {
        // GetField returns null for an unknown or renamed field, which ends here in a
        // NullReferenceException.
        return (T)typeof(emcBenchtopAmplifierForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    void Click(string handler)
    {
        // Cleared first, so a popup asserted after this click came from it.
        popup = null;
        typeof(emcBenchtopAmplifierForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { null, EventArgs.Empty });
    }

    string Excute(int entry, decimal value = 0)
    {
        // entry is the position in cbbType's list; as the tests below show, 3 sets the frequency
        // and 8 reads it.
        Control<ComboBox>("cbbType").SelectedIndex = entry;
        Control<NumericUpDown>("nudValue").Value = value;
        Click("btExecute_Click");
        return Control<TextBox>("tbRecStr").Text.TrimEnd('\0');
    }

    // Runs the steps on a shown form with its own message loop; a popup is read and closed.
    void OnForm(Action steps)
    {
        Exception failure = null;
        var thread = new Thread(() =>
        {
            form = new emcBenchtopAmplifierForm();
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                {
                    // Joins all private string fields of the popup form; null fields add nothing.
                    popup = string.Concat(open.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(open)));
                    open.Close();
                }
            };
            closer.Start();
            form.Shown += (s, e) =>
            {
                // Steps run inside Shown on the UI thread; a modal popup they open keeps pumping
                // messages, so the timer can still tick and close it.
                try { steps(); } catch (Exception ex) { failure = ex; }
                form.Close();
            };
            Application.Run(form);
            closer.Dispose();
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (failure != null) throw new Exception("form steps failed", failure);
    }

    void ConnectUsb()
    {
        device.LinkSerial();
        Control<ComboBox>("cbbCOMx").Text = device.SerialPortName;
        Click("btConnectDevice_Click");
    }

    void ConnectEthernet(int port)
    {
        Click("rbLan_Click");
        Control<TextBox>("tbDeviceIP").Text = "127.0.0.1";
        Control<NumericUpDown>("nudDevicePort").Value = port;
        Click("btConnectDevice_Click");
    }

    [Fact]
    public void ExcuteRunsTheChosenCommandOverUsb()
    {
        OnForm(() =>
        {
            ConnectUsb();
            Assert.Equal("AMP-STANDIN,SN0001,FW1.0", Control<TextBox>("tbDeviceInfos").Text.TrimEnd('\0'));
            Assert.Equal("OK", Excute(3, 2.5m));
            Assert.Equal("2.500", Excute(8));
            Assert.Equal("0.0-31.5", Excute(16));
            Control<TextBox>("txt_sweepStartFreq").Text = "1.5";
            Control<TextBox>("txt_sweepStepFreq").Text = "0.1";
            Control<TextBox>("txt_sweepStopFreq").Text = "2.5";
            Control<TextBox>("txt_sweepDelay").Text = "50";
            Control<TextBox>("txt_sweepLevel").Text = "-5";
            Assert.Equal("OK", Excute(20));
            Assert.Equal("1.500,0.100,2.500,50,-5.0", Excute(21));
            Assert.Equal("-30.0,0.0", Excute(28));
            device.FailNext("E4");
            Assert.Equal("E4", Excute(8));
            Assert.Equal("Incorrect parameter format", popup);
            Click("btReset_Click");
            Assert.Equal("1.000", Excute(8));
            // While connected the LAN choice is expected to be locked; the second connect click
            // disconnects and frees it.
            Assert.False(Control<RadioButton>("rbLan").CanSelect);
            Click("btConnectDevice_Click");
            Assert.True(Control<RadioButton>("rbLan").CanSelect);
        });
    }

    [Fact]
    public void ExcuteRunsTheChosenCommandOverEthernet()
    {
        OnForm(() =>
        {
            // A refused connection must show the failure popup and leave the button ready to
            // connect again.
            ConnectEthernet(StandIn.ClosedPort());
            Assert.Equal("Connect failure!", popup);
            Assert.Equal("Connect Device", Control<Button>("btConnect").Text);
            ConnectEthernet(device.Port);
            Assert.Equal("AMP-STANDIN,SN0001,FW1.0", Control<TextBox>("tbDeviceInfos").Text);
            Assert.Equal("02:00:00:00:00:01", Excute(1));
            Assert.Equal("OK", Excute(5, 46m));
            Assert.Equal("46.0", Excute(11));
            Assert.Equal("0.800-6.000", Excute(15));
            // ALC is off, so its flag is expected to show as Closed beside the power.
            Assert.Equal("Closed,46.0", Excute(12));
            device.FailNext("E5");
            Assert.Equal("E5", Excute(11));
            Assert.Equal("Out of range parameters", popup);
            Click("btConnectDevice_Click");
        });
    }

    [Fact]
    public void SetBaudrateSendsTheChosenRateOverUsbOnly()
    {
        OnForm(() =>
        {
            ConnectUsb();
            // Index 0 of the new-rate list is 9600, as the log check shows.
            Control<ComboBox>("cbbNewBaudrate").SelectedIndex = 0;
            Click("btSeBaudrate_Click");
            Assert.Equal("OK", Control<TextBox>("tbRecStr").Text.TrimEnd('\0'));
            Assert.Contains("baud rate is now 9600", device.Log);
            Click("btConnectDevice_Click");
            Click("rbLan_Click");
            Click("btSeBaudrate_Click");
            // After disconnecting and switching to LAN, a baud-rate change is refused with a
            // popup.
            Assert.Equal("This function only for USB port!", popup);
        });
    }
}
