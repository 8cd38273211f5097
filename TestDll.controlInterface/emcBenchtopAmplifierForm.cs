/*
 * Drives an amplifier from a Windows Forms panel over either a serial (USB) port or a TCP socket.
 * The user picks the link with the radio buttons, fills in the port or address fields and presses
 * the connect button, whose caption doubles as the open or closed state. The opened SerialPort or
 * Socket is kept in a field and passed to the reset, baud-rate and command calls. The execute
 * button maps the selected index of the command list to one call on commonModule or
 * emcBenchtopAmplifier and writes the reply into the result box. A reply equal to one of five
 * error codes triggers a description lookup, so connect first: the handlers use whatever port
 * field is set at the time.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.IO.Ports;
using System.Net.Sockets;

using usbLan;

namespace TestDll.controlInterface
{
    public partial class emcBenchtopAmplifierForm : Form
    {
        /// <summary>
        /// Set when a USB connection opens; closing calls closeConnectUSB but does not clear this
        /// field, so it still refers to the closed port afterwards.
        /// </summary>
        SerialPort usbPort = null;

        /// <summary>
        /// Set only when openConnectTCP returns normally, and still referenced after
        /// closeConnectTCP, in the same way as usbPort.
        /// </summary>
        Socket tcpConnect = null;

        public emcBenchtopAmplifierForm()
        {
            // Must run first, since every line below touches controls that it creates.
            InitializeComponent();

            // Checking rbUSB here raises rbUSB_CheckedChanged, so the sweep and hop boxes start
            // enabled. The group boxes are set by hand because setting Checked in code does not
            // raise Click, and only the Click handlers toggle them.
            rbUSB.Checked = true;
            gbUSBport.Enabled = true;
            gbLANport.Enabled = false;

            // The refresh handlers ignore sender and e, so passing null fills both lists at
            // startup.
            btRefreshCOMx_Click(null, null);
            btRefreshLocalIP_Click(null, null);
        }

        private void comboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key as handled stops typing in each combo box this is attached to, so
            // their text comes from the list items or from code.
            e.Handled = true;
        }

        #region Estable Connection

        private void btRefreshCOMx_Click(object sender, EventArgs e)
        {
            // Clearing first keeps ports from earlier refreshes out of the list.
            cbbCOMx.Items.Clear();

            string[] existingCOMs = commonModule.getCOMnames();
            for (int i = 0; i < existingCOMs.Length; i++)
            {
                cbbCOMx.Items.Add(existingCOMs[i]);
            }

            // The first port found becomes the default choice; with no ports found, the Text is
            // not touched here.
            if(existingCOMs.Length != 0) cbbCOMx.Text = existingCOMs[0];
        }

        private void btRefreshLocalIP_Click(object sender, EventArgs e)
        {
            cbbLocalIP.Items.Clear();

            string[] existingIPs = commonModule.getLocalIPs();
            for (int i = 0; i < existingIPs.Length; i++)
            {
                cbbLocalIP.Items.Add(existingIPs[i]);
            }

            // Likewise, the first local address becomes the default; an empty list leaves the Text
            // as it was.
            if (existingIPs.Length != 0) cbbLocalIP.Text = existingIPs[0];
        }

        private void rbUSB_Click(object sender, EventArgs e)
        {
            rbUSB.Checked = true;
            // Only one settings group is usable at a time, and it matches the branch the connect
            // handler will take.
            gbUSBport.Enabled = true;
            gbLANport.Enabled = false;
        }

        private void rbLan_Click(object sender, EventArgs e)
        {
            rbLan.Checked = true;
            gbUSBport.Enabled = false;
            // Mirror of rbUSB_Click: the Ethernet fields become editable and the serial ones are
            // locked.
            gbLANport.Enabled = true;
        }

        private void btConnectDevice_Click(object sender, EventArgs e)
        {
            // rbUSB alone picks the branch. Because gbInterface is disabled while connected, the
            // branch that closes a link is always the one that opened it.
            if (rbUSB.Checked)
            {
                // The caption is the connection state. It must match the designer text "Connect
                // Device" exactly, or every press takes the close path.
                if (btConnect.Text == "Connect Device")
                {
                    // cbbBaud offers 9600 or 115200. This branch has no try/catch, so an exception
                    // from opening or from Convert.ToInt32 leaves the handler before the caption
                    // changes, and the state stays "not connected".
                    usbPort = commonModule.openConnectUSB(cbbCOMx.Text, Convert.ToInt32(cbbBaud.Text));
                    // The device information is the first exchange on the new port and fills the
                    // read-only info box.
                    tbDeviceInfos.Text = commonModule.getProductInformationUSB(usbPort);

                    btConnect.Text = "Close Connect";
                    btConnect.ForeColor = Color.Red;
                    btConnect.BackColor = Color.LimeGreen;
                    // Locking the interface radios keeps rbUSB and rbLan fixed while a link is
                    // open, so later handlers address the opened port.
                    gbInterface.Enabled = false;
                }
                else
                {
                    // The field is not reset after closing, so later commands still receive the
                    // closed port.
                    commonModule.closeConnectUSB(usbPort);
                    gbInterface.Enabled = true;

                    btConnect.Text = "Connect Device";
                    btConnect.ForeColor = Color.Blue;
                    btConnect.BackColor = Color.Transparent;
                    tbDeviceInfos.Text = "";
                }
            }
            else
            {
                if (btConnect.Text == "Connect Device")
                {
                    try
                    {
                        // nudDevicePort is limited to 0 through 65535 by the designer, so the
                        // value fits an int; its default is 5100.
                        tcpConnect = commonModule.openConnectTCP(cbbLocalIP.Text, tbDeviceIP.Text, Convert.ToInt32(nudDevicePort.Value));
                        tbDeviceInfos.Text = commonModule.getProductInformationTCP(tcpConnect);

                        btConnect.Text = "Close Connect";
                        btConnect.ForeColor = Color.Red;
                        btConnect.BackColor = Color.LimeGreen;
                        gbInterface.Enabled = false;
                    }
                    catch
                    {
                        // If openConnectTCP threw, it closed its own socket and tcpConnect still
                        // holds its value from before this attempt, null before the first one.
                        tbDeviceInfos.Text = "";
                        if (tcpConnect != null) commonModule.closeConnectTCP(tcpConnect);
                        // The caption is not changed here, so the next press tries to connect
                        // again.
                        MessageBox.Show("Connect failure!");
                    }
                }
                else
                {
                    try
                    {
                        // If closing throws, the catch skips the rest, so the caption stays "Close
                        // Connect", the radios stay locked and the user can press again.
                        commonModule.closeConnectTCP(tcpConnect);
                        gbInterface.Enabled = true;

                        btConnect.Text = "Connect Device";
                        btConnect.ForeColor = Color.Blue;
                        btConnect.BackColor = Color.Transparent;
                        tbDeviceInfos.Text = "";
                    }
                    catch
                    {
                        MessageBox.Show("Close failure!");
                    }
                }
            }
        }

        #endregion     

        /// <summary>
        /// The radio button picks the target. The radios are locked while a connection is open,
        /// so the reset goes through the open link; with none open it has no port to go through.
        /// </summary>
        private void btReset_Click(object sender, EventArgs e)
        {
            if (rbUSB.Checked)
            {
                commonModule.resetDeviceUSB(usbPort);
            }
            else
            {
                commonModule.resetDeviceTCP(tcpConnect);
            }
        }

        private void btSeBaudrate_Click(object sender, EventArgs e)
        {
            // Clears the old reply so that a failed call does not leave a stale result on screen.
            tbRecStr.Text = null;

            if (rbUSB.Checked)
            {
                // This passes the rate that the box shows, 9600 or 115200 from the designer list.
                tbRecStr.Text = commonModule.setBaudrateUSB(usbPort, Convert.ToInt32(cbbNewBaudrate.Text));
            }
            else
            {
                // Under Ethernet nothing is sent; only a message box is shown.
                MessageBox.Show("This function only for USB port!");
            }
        }

        private void btExecute_Click(object sender, EventArgs e)
        {
            tbRecStr.Text = null;
            // Refresh repaints now. The handler then blocks the UI thread for the sleep and the
            // device exchange, so without it the old reply would stay visible until the handler
            // ends.
            tbRecStr.Refresh();

            // A fixed 200 ms pause comes before every command on either link.
            System.Threading.Thread.Sleep(200);

            if (rbUSB.Checked)
            {
                // Cases follow the order of the cbbType items in the designer: index 0 is "Get
                // device information" and 31 is "GetSigInputMode". Reordering or inserting list
                // items changes which command each entry runs. Index -1, with nothing selected,
                // falls to default.
                switch (cbbType.SelectedIndex)
                {
                    case 0:
                        tbRecStr.Text = commonModule.getProductInformationUSB(usbPort);
                        break;
                    case 1:
                        tbRecStr.Text = commonModule.getMAC_USB(usbPort);
                        break;
                    case 2:
                        // cbStatus is the one on/off input shared by every command that sets a
                        // status or switch.
                        tbRecStr.Text = emcBenchtopAmplifier.setOutputStatusUSB(usbPort, cbStatus.Checked);
                        break;
                    case 3:
                        // nudValue supplies the number for the numeric set commands; it shows
                        // three decimals, with 5.258 as its starting value.
                        tbRecStr.Text = emcBenchtopAmplifier.setFrequencyUSB(usbPort, nudValue.Value);
                        break;
                    case 4:
                        tbRecStr.Text = emcBenchtopAmplifier.setAttenuationUSB(usbPort, nudValue.Value);
                        break;
                    case 5:
                        tbRecStr.Text = emcBenchtopAmplifier.setOutputPowerUSB(usbPort, nudValue.Value);
                        break;
                    case 6:
                        tbRecStr.Text = emcBenchtopAmplifier.setAlcStatusUSB(usbPort, cbStatus.Checked);
                        break;
                    case 7:
                        // Getters return a bare value and report failure separately. getErrorOccur
                        // is read right after the call, and the value is shown only when it
                        // reports no error; otherwise the text from getErrorCode replaces it.
                        bool op_status = emcBenchtopAmplifier.getOutputStatusUSB(usbPort);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = op_status ? "Open" : "Closed";
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 8:
                        decimal frequency = emcBenchtopAmplifier.getFrequencyUSB(usbPort);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = frequency.ToString();
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 9:
                        decimal attenuation = emcBenchtopAmplifier.getAttenuationUSB(usbPort);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = attenuation.ToString();
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 10:
                        // The input power comes back as text and is shown without the error check
                        // used by the decimal getters.
                        tbRecStr.Text = emcBenchtopAmplifier.getInputPowerUSB(usbPort);
                        break;
                    case 11:
                        decimal outpower = emcBenchtopAmplifier.getOutputPowerUSB(usbPort);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = outpower.ToString();
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 12:
                        decimal level = 0;
                        bool alc_status = emcBenchtopAmplifier.getAlcStatusUSB(usbPort,out level);
                        // Example: status true and level 12.34 give "Open,12.3".
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = (alc_status ? "Open":"Closed") + "," + Math.Round(level,1).ToString();
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 13:
                        tbRecStr.Text = emcBenchtopAmplifier.getOutputVswrUSB(usbPort);
                        break;
                    case 14:
                        decimal temperature = emcBenchtopAmplifier.getTemperatureUSB(usbPort);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = temperature.ToString();
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 15:
                        decimal[] frequency_rg = emcBenchtopAmplifier.getFrequencyRangeUSB(usbPort);
                        // Example: a range of {0.8, 6} shows as "0.8-6". Elements 0 and 1 are read
                        // only when no error was reported.
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = frequency_rg[0].ToString() + "-" + frequency_rg[1].ToString();
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 16:
                        decimal[] attenuation_rg = emcBenchtopAmplifier.getAttenuationRangeUSB(usbPort);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = attenuation_rg[0].ToString() + "-" + attenuation_rg[1].ToString();
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 17:
                        tbRecStr.Text = emcBenchtopAmplifier.getAlarmUSB(usbPort);
                        break;
                    case 18:
                        // Sends both the checkbox state and nudValue in one command.
                        tbRecStr.Text = emcBenchtopAmplifier.SetAGCUSB(usbPort, cbStatus.Checked, nudValue.Value);
                        // Only the USB path echoes this reply to the console as well.
                        Console.WriteLine(tbRecStr.Text);
                        break;
                    case 19:
                        decimal gValue = 0;
                        decimal out_thb = 0;
                        bool AGCstatus = emcBenchtopAmplifier.GetAGCUSB(usbPort, out gValue, out out_thb);
                        // Example: true, 20 and 3.2 give "1,20.0,3.2"; the status is written as 1
                        // or 0 here rather than Open or Closed.
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = (AGCstatus ? "1" : "0") + "," + gValue.ToString("F1") + "," + out_thb.ToString("F1");
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    // The five boxes are read with decimal.Parse in the current culture. An empty
                    // or non-numeric box throws FormatException before the command is sent, and
                    // nothing in this handler catches it.
                    case 20:
                        //SetSweepUSB
                        tbRecStr.Text = emcBenchtopAmplifier.SetSweepUSB(usbPort, decimal.Parse(txt_sweepStartFreq.Text),
                            decimal.Parse(txt_sweepStepFreq.Text), decimal.Parse(txt_sweepStopFreq.Text)
                            , decimal.Parse(txt_sweepDelay.Text), decimal.Parse(txt_sweepLevel.Text));
                        break;
                    case 21:
                        //GetSweepUSB
                        tbRecStr.Text = emcBenchtopAmplifier.GetSweepUSB(usbPort);
                        break;
                    case 22:
                        //SetSweepStatusUSB
                        tbRecStr.Text = emcBenchtopAmplifier.SetSweepStatusUSB(usbPort, cbStatus.Checked);
                        break;
                    case 23:
                        //GetSweepStatusUSB
                        tbRecStr.Text = emcBenchtopAmplifier.GetSweepStatusUSB(usbPort);
                        break;
                    // Same parsing rule as the sweep case, for the four hop boxes.
                    case 24:
                        tbRecStr.Text = emcBenchtopAmplifier.SetHopUSB(usbPort, decimal.Parse(txt_hopnum.Text),
                            decimal.Parse(txt_hopfreq.Text), decimal.Parse(txt_hoplevel.Text), decimal.Parse(txt_hopdelay.Text));
                        break;
                    case 25:
                        // Only the text before the decimal separator is used as the hop number.
                        // nudValue shows three decimals, so "5.258" selects hop 5.
                        tbRecStr.Text = emcBenchtopAmplifier.GetHopUSB(usbPort, decimal.Parse(nudValue.Text.Split('.', ',')[0]));
                        break;
                    case 26:
                        // These hop status calls take the serial port even though their names
                        // carry no USB suffix.
                        tbRecStr.Text = emcBenchtopAmplifier.SetHopStatus(usbPort, cbStatus.Checked);
                        break;
                    case 27:
                        tbRecStr.Text = emcBenchtopAmplifier.GetHopStatus(usbPort);
                        break;
                    case 28:
                        tbRecStr.Text = emcBenchtopAmplifier.GetLevelRange(usbPort);
                        break;
                    case 29:
                        //SetSigLevelUSB
                        tbRecStr.Text = emcBenchtopAmplifier.SetSigLevelUSB(usbPort, nudValue.Value);
                        break;
                    case 30:
                        tbRecStr.Text = emcBenchtopAmplifier.SetSigModeUSB(usbPort, cbStatus.Checked);
                        break;
                    case 31:
                        tbRecStr.Text = emcBenchtopAmplifier.GetSigModeUSB(usbPort);
                        break;
                    // Unmatched indexes, including -1, only print the index to the console.
                    default: Console.WriteLine(cbbType.SelectedIndex); break;
                }
            }
            else
            {
                // This switch has cases 0 to 19 only. Entries 20 to 31 match no case and there is
                // no default, so nothing is sent and the result box stays empty.
                switch (cbbType.SelectedIndex)
                {
                    case 0:
                        tbRecStr.Text = commonModule.getProductInformationTCP(tcpConnect);
                        break;
                    case 1:
                        tbRecStr.Text = commonModule.getMAC_TCP(tcpConnect);
                        break;
                    case 2:
                        tbRecStr.Text = emcBenchtopAmplifier.setOutputStatusTCP(tcpConnect, cbStatus.Checked);
                        break;
                    case 3:
                        tbRecStr.Text = emcBenchtopAmplifier.setFrequencyTCP(tcpConnect, nudValue.Value);
                        break;
                    case 4:
                        tbRecStr.Text = emcBenchtopAmplifier.setAttenuationTCP(tcpConnect, nudValue.Value);
                        break;
                    case 5:
                        tbRecStr.Text = emcBenchtopAmplifier.setOutputPowerTCP(tcpConnect, nudValue.Value);
                        break;
                    case 6:
                        tbRecStr.Text = emcBenchtopAmplifier.setAlcStatusTCP(tcpConnect, cbStatus.Checked);
                        break;
                    case 7:
                        bool op_status = emcBenchtopAmplifier.getOutputStatusTCP(tcpConnect);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = op_status ? "Open" : "Closed";
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 8:
                        decimal frequency = emcBenchtopAmplifier.getFrequencyTCP(tcpConnect);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = frequency.ToString();
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 9:
                        decimal attenuation = emcBenchtopAmplifier.getAttenuationTCP(tcpConnect);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = attenuation.ToString();
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 10:
                        tbRecStr.Text = emcBenchtopAmplifier.getInputPowerTCP(tcpConnect);
                        break;
                    case 11:
                        decimal outpower = emcBenchtopAmplifier.getOutputPowerTCP(tcpConnect);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = outpower.ToString();
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 12:
                        decimal level = 0;
                        bool alc_status = emcBenchtopAmplifier.getAlcStatusTCP(tcpConnect, out level);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = (alc_status ? "Open" : "Closed") + "," + Math.Round(level,1).ToString();
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 13:
                        tbRecStr.Text = emcBenchtopAmplifier.getOutputVswrTCP(tcpConnect);
                        break;
                    case 14:
                        decimal temperature = emcBenchtopAmplifier.getTemperatureTCP(tcpConnect);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = temperature.ToString();
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 15:
                        decimal[] frequency_rg = emcBenchtopAmplifier.getFrequencyRangeTCP(tcpConnect);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = frequency_rg[0].ToString() + "-" + frequency_rg[1].ToString();
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 16:
                        decimal[] attenuation_rg = emcBenchtopAmplifier.getAttenuationRangeTCP(tcpConnect);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = attenuation_rg[0].ToString() + "-" + attenuation_rg[1].ToString();
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                    case 17:
                        tbRecStr.Text = emcBenchtopAmplifier.getAlarmTCP(tcpConnect);
                        break;
                    case 18:
                        // Unlike the USB case, the reply is not echoed to the console.
                        tbRecStr.Text = emcBenchtopAmplifier.SetAGCTCP(tcpConnect, cbStatus.Checked, nudValue.Value);
                        break;
                    case 19:
                        decimal gValue = 0;
                        decimal out_thb = 0;
                        bool AGCstatus = emcBenchtopAmplifier.GetAGCTCP(tcpConnect, out gValue, out out_thb);
                        if (!emcBenchtopAmplifier.getErrorOccur()) tbRecStr.Text = (AGCstatus ? "1" : "0") + "," + gValue.ToString("F1") + "," + out_thb.ToString("F1");
                        else tbRecStr.Text = emcBenchtopAmplifier.getErrorCode();
                        break;
                }
            }

            // The match is exact and case-sensitive: a reply of "E3" triggers the lookup, but "E3
            // " or "OK,E3" does not.
            if (errorCodes.Contains(tbRecStr.Text))
            {
                queryError(tbRecStr.Text);
                return;
            }
          
        }

        /// <summary>
        /// The five reply strings that count as device error codes for the check at the end of
        /// btExecute_Click.
        /// </summary>
        private string[] errorCodes = new string[5] { "E1", "E2", "E3", "E4", "E5" };
        private void queryError(string errorCode)
        {
            // The only caller passes a string already found in errorCodes, so this branch is not
            // reached from there.
            if (errorCode == null)
            {
                MessageBox.Show("Excute error!");
                return;
            }

            // If the lookup returns null, no message appears and the raw code stays in the result
            // box.
            string errorDes = commonModule.queryErrorDescription(errorCode);
            if (errorDes != null)
            {
                MessageBox.Show(errorDes);
                return;
            }
        }

        /// <summary>
        /// Sends one command string and reads back a reply synchronously on the calling thread.
        /// </summary>
        public static string sendOrderUSB(SerialPort usbPort,string sendStr)
        {
            usbPort.Write(sendStr);

            // The 150 ms wait lets the reply arrive first, because Read returns as soon as any
            // bytes are available.
            System.Threading.Thread.Sleep(150);
            // If no byte arrives within 500 ms, Read throws TimeoutException, and nothing here
            // catches it.
            usbPort.ReadTimeout = 500;
            byte[] bytes = new byte[512];
            // A single Read takes at most 512 bytes, so a reply that arrives in pieces may be only
            // partly read.
            int count = usbPort.Read(bytes, 0, bytes.Length);

            // Only trailing '\n' characters are removed: "OK\n\n" becomes "OK", while "OK\r\n"
            // becomes "OK\r".
            string recStr = System.Text.Encoding.UTF8.GetString(bytes, 0, count).TrimEnd(new char[] { '\n' });
            return recStr;

        }

        public void ENABLE_TXT(bool status)
        {
            // All nine sweep and hop boxes are switched together; there is no per-group control.
            if (status)
            {
                txt_hopdelay.Enabled = true;
                txt_hopfreq.Enabled = true;
                txt_hoplevel.Enabled = true;
                txt_hopnum.Enabled = true;

                txt_sweepDelay.Enabled = true;
                txt_sweepLevel.Enabled = true;
                txt_sweepStartFreq.Enabled = true;
                txt_sweepStepFreq.Enabled = true;
                txt_sweepStopFreq.Enabled = true;
            }
            else
            {
                txt_hopdelay.Enabled = false;
                txt_hopfreq.Enabled = false;
                txt_hoplevel.Enabled = false;
                txt_hopnum.Enabled = false;

                txt_sweepDelay.Enabled = false;
                txt_sweepLevel.Enabled = false;
                txt_sweepStartFreq.Enabled = false;
                txt_sweepStepFreq.Enabled = false;
                txt_sweepStopFreq.Enabled = false;
            }
        }

        private void rbUSB_CheckedChanged(object sender, EventArgs e)
        {
            // This runs on every change of rbUSB.Checked, in either direction, and enables the
            // boxes without reading the new value. rbLan_CheckedChanged disables them, so their
            // final state is whatever the last handler to run leaves.
            ENABLE_TXT(true);
        }

        private void rbLan_CheckedChanged(object sender, EventArgs e)
        {
            // Disables the sweep and hop boxes; the Ethernet switch in btExecute_Click has no case
            // that reads them.
            ENABLE_TXT(false);
        }
    }
}
