/*
 * Builds the amplifier's text commands, sends them over a serial port or a TCP socket through
 * Global1, and turns the replies into bool, decimal, int or string values. Operations come in USB
 * and TCP pairs that send the same command text; within a pair they differ only in the transport
 * call and, in a few getters, in how NUL padding is trimmed. Setters return the device's raw
 * reply. Getters that convert a reply parse it with the invariant culture, so '.' is always the
 * decimal point, and they throw from Convert when it does not parse, for example an empty reply
 * after a timeout. A reply that is a device error code (E1 to E5) is not converted: the getter
 * returns its default value and getErrorOccur reports it. The port or socket must already be open
 * through commonModule.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Globalization;

namespace usbLan
{
    /// <summary>
    /// Every method is static and uses only the link passed in; the one state kept is whether the
    /// last converting getter's reply was a device error code, read by getErrorOccur and getErrorCode.
    /// </summary>
    public class emcBenchtopAmplifier
    {
        static bool errorOccur = false;
        static string errorCode = "";
        public static bool getErrorOccur() { return errorOccur; }
        public static string getErrorCode() { return errorCode; }
        /// <summary>
        /// Records whether the reply, trimmed of its NUL padding, is one of the codes E1 to E5.
        /// </summary>
        static bool errorReply(string devStr)
        {
            string code = devStr.TrimEnd('\0');
            errorOccur = code.Length == 2 && code[0] == 'E' && code[1] >= '1' && code[1] <= '5';
            errorCode = errorOccur ? code : "";
            return errorOccur;
        }
        /// <summary>
        /// ÉèÖÃÊä³ö½ÓÍ·Öµ
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <param name="status">Êä³ö½ÓÍ·Öµ</param>
        /// <returns></returns>
        public static string setOutputStatusUSB(SerialPort usbPort, bool status)
        {
            // The flag is sent as the digit 1 or 0, so true sends "EMC:SetOutputStatus 1;". The
            // reply comes back as text and is not checked here.
            string sendStr = "EMC:SetOutputStatus " + (status ? "1" : "0") + ";";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        /// <summary>
        /// ÉèÖÃÊä³ö½ÓÍ·Öµ
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <param name="status">Êä³ö½ÓÍ·Öµ</param>
        /// <returns></returns>
        public static string setOutputStatusTCP(Socket tcpConnect, bool status)
        {
            // Same command text as the USB form, so both links drive the device identically; the
            // reply already has its NUL tail removed by sendOrderTCP.
            string sendStr = "EMC:SetOutputStatus " + (status ? "1" : "0") + ";";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            return devStr;
        }
        /// <summary>
        /// ÉèÖÃÊä³öÆµÂÊ
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <param name="frequency">Êä³ö½ÓÍ·Öµ</param>
        /// <returns></returns>
        public static string setFrequencyUSB(SerialPort usbPort, decimal frequency)
        {
            // F3 always writes three decimals with '.', whatever the PC's culture, and rounds any
            // further digits: 1234.5 becomes "EMC:SetFreq 1234.500;", and 100.12345 becomes
            // "EMC:SetFreq 100.123;".
            string sendStr = "EMC:SetFreq " + frequency.ToString("F3", CultureInfo.InvariantCulture) + ";";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        /// <summary>
        /// ÉèÖÃÊä³öÆµÂÊ
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <param name="frequency">Êä³öÆµÂÊ</param>
        /// <returns></returns>
        public static string setFrequencyTCP(Socket tcpConnect, decimal frequency)
        {
            // Same fixed three-decimal invariant format as the USB form, so both links send
            // identical text for the same value.
            string sendStr = "EMC:SetFreq " + frequency.ToString("F3", CultureInfo.InvariantCulture) + ";";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            return devStr;
        }
        /// <summary>
        /// ÉèÖÃÊä³öË¥¼õ
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <param name="attenuation"> Êä³öË¥¼õ(µ¥Î»dB)</param>
        /// <returns></returns>
        public static string setAttenuationUSB(SerialPort usbPort, decimal attenuation)
        {
            // F1 keeps one decimal in the invariant culture: 12.34 is sent as "EMC:SetATT 12.3;",
            // so finer steps never reach the device.
            string sendStr = "EMC:SetATT " + attenuation.ToString("F1", CultureInfo.InvariantCulture) + ";";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        /// <summary>
        /// ÉèÖÃÊä³öË¥¼õ
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <param name="attenuation"> Êä³öË¥¼õ(µ¥Î»dB)</param>
        /// <returns></returns>
        public static string setAttenuationTCP(Socket tcpConnect, decimal attenuation)
        {
            // Same one-decimal invariant format as the USB form; 0 goes out as "EMC:SetATT 0.0;".
            string sendStr = "EMC:SetATT " + attenuation.ToString("F1", CultureInfo.InvariantCulture) + ";";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            return devStr;
        }
        /// <summary>
        /// ÉèÖÃÊä³ö¹¦ÂÊ
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <param name="outputPower"> Êä³ö¹¦ÂÊ(µ¥Î»dB)</param>
        /// <returns></returns>
        public static string setOutputPowerUSB(SerialPort usbPort, decimal outputPower)
        {
            // Also one decimal in the invariant culture: 20 becomes "EMC:SetOutPower 20.0;".
            string sendStr = "EMC:SetOutPower " + outputPower.ToString("F1", CultureInfo.InvariantCulture) + ";";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        /// <summary>
        /// ÉèÖÃÊä³ö¹¦ÂÊ
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <param name="outputPower">Êä³ö¹¦ÂÊ</param>
        /// <returns></returns>
        public static string setOutputPowerTCP(Socket tcpConnect, decimal outputPower)
        {
            // Same text as the USB form, for example 20.25 sends "EMC:SetOutPower 20.3;" after
            // rounding to one decimal.
            string sendStr = "EMC:SetOutPower " + outputPower.ToString("F1", CultureInfo.InvariantCulture) + ";";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            return devStr;
        }
        /// <summary>
        /// ÉèÖÃÏÞ·ù
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <param name="status">Êä³ö½ÓÍ·Öµ</param>
        /// <returns></returns>
        public static string setAlcStatusUSB(SerialPort usbPort, bool status)
        {
            // true sends "EMC:SetAlcStatus 1;" and false sends "EMC:SetAlcStatus 0;". No power
            // value goes with it; getAlcStatusUSB reads one back.
            string sendStr = "EMC:SetAlcStatus " + (status ? "1" : "0") + ";";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        /// <summary>
        /// ÉèÖÃÏÞ·ù
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <param name="status">Êä³ö½ÓÍ·Öµ</param>
        /// <returns></returns>
        public static string setAlcStatusTCP(Socket tcpConnect, bool status)
        {
            string sendStr = "EMC:SetAlcStatus " + (status ? "1" : "0") + ";";
            // Same 1 or 0 flag text as the USB form.
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            return devStr;
        }
        /// <summary>
        /// ¶ÁÈ¡Êä³ö½ÓÍ·×´Ì¬
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <returns></returns>
        public static bool getOutputStatusUSB(SerialPort usbPort)
        {
            string sendStr = "EMC:GetOutputStatus?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            if (errorReply(devStr)) return false;
            // Any trailing NUL is trimmed before parsing. Only a reply that
            // parses to 1 gives true, so 0 or any other number gives false, and non-numeric text
            // throws FormatException.
            bool status = Convert.ToInt32(devStr.TrimEnd('\0')) == 1;
            return status;
        }
        /// <summary>
        /// ¶ÁÈ¡Êä³ö½ÓÍ·×´Ì¬
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <returns></returns>
        public static bool getOutputStatusTCP(Socket tcpConnect)
        {
            string sendStr = "EMC:GetOutputStatus?;";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            if (errorReply(devStr)) return false;
            // sendOrderTCP has already stripped each buffer's NUL tail, so the trim here matters
            // only if the reply itself ends in NUL. The same rule applies: only 1 means true.
            bool status = Convert.ToInt32(devStr.TrimEnd('\0')) == 1;
            return status;
        }
        /// <summary>
        /// ¶ÁÈ¡Êä³öÆµÂÊ
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <returns></returns>
        public static decimal getFrequencyUSB(SerialPort usbPort)
        {
            string sendStr = "EMC:GetFreq?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            if (errorReply(devStr)) return 0;
            // The whole reply is parsed as one invariant-culture decimal: "1234.500" gives
            // 1234.500m, while an empty reply after a timeout throws FormatException.
            decimal frequency = Convert.ToDecimal(devStr, CultureInfo.InvariantCulture);
            return frequency;
        }
        /// <summary>
        /// ¶ÁÈ¡Êä³öÆµÂÊ
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <returns></returns>
        public static decimal getFrequencyTCP(Socket tcpConnect)
        {
            string sendStr = "EMC:GetFreq?;";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            if (errorReply(devStr)) return 0;
            // Parsed the same way as the USB form; a reply using ',' as decimal separator would
            // not be read as a fraction, because the invariant culture expects '.'.
            decimal frequency = Convert.ToDecimal(devStr, CultureInfo.InvariantCulture);
            return frequency;
        }
        /// <summary>
        /// ¶ÁÈ¡Êä³öË¥¼õ
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <returns></returns>
        public static decimal getAttenuationUSB(SerialPort usbPort)
        {
            string sendStr = "EMC:GetATT?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            if (errorReply(devStr)) return 0;
            // One invariant-culture decimal: a reply of "12.5" gives 12.5m.
            decimal attenuation = Convert.ToDecimal(devStr, CultureInfo.InvariantCulture);
            return attenuation;
        }
        /// <summary>
        /// ¶ÁÈ¡Êä³öË¥¼õ
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <returns></returns>
        public static decimal getAttenuationTCP(Socket tcpConnect)
        {
            string sendStr = "EMC:GetATT?;";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            if (errorReply(devStr)) return 0;
            // Same parse as the USB form; no trimming is done here beyond what sendOrderTCP did.
            decimal attenuation = Convert.ToDecimal(devStr, CultureInfo.InvariantCulture);
            return attenuation;
        }
        /// <summary>
        /// ¶ÁÈ¡ÊäÈë¹¦ÂÊ
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <returns></returns>
        public static string getInputPowerUSB(SerialPort usbPort)
        {
            // Returned as the raw reply string, unparsed, so the caller does any conversion.
            string sendStr = "EMC:GetInPower?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        /// <summary>
        /// ¶ÁÈ¡ÊäÈë¹¦ÂÊ
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <returns></returns>
        public static string getInputPowerTCP(Socket tcpConnect)
        {
            string sendStr = "EMC:GetInPower?;";
            // Raw reply text; sendOrderTCP has already removed the NUL tail of each receive
            // buffer.
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            return devStr;
        }
        /// <summary>
        /// ¶ÁÈ¡Êä³ö¹¦ÂÊ
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <returns></returns>
        public static decimal getOutputPowerUSB(SerialPort usbPort)
        {
            string sendStr = "EMC:GetOutPower?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            if (errorReply(devStr)) return 0;
            // Parsed as one invariant-culture decimal, so "30.0" gives 30.0m.
            decimal outputPower = Convert.ToDecimal(devStr, CultureInfo.InvariantCulture);
            return outputPower;
        }
        /// <summary>
        /// ¶ÁÈ¡Êä³ö¹¦ÂÊ
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <returns></returns>
        public static decimal getOutputPowerTCP(Socket tcpConnect)
        {
            string sendStr = "EMC:GetOutPower?;";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            if (errorReply(devStr)) return 0;
            // Same parse as the USB form; a timeout's empty reply throws FormatException.
            decimal outputPower = Convert.ToDecimal(devStr, CultureInfo.InvariantCulture);
            return outputPower;
        }
        /// <summary>
        /// ¶ÁÈ¡ÏÞ·ù×´Ì¬
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <param name="alcPower">·µ»ØÖµ²ÎÊýalc¹¦ÂÊÖµ</param>
        /// <returns></returns>
        public static bool getAlcStatusUSB(SerialPort usbPort, out decimal alcPower)
        {
            string sendStr = "EMC:GetAlcStatus?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            if (errorReply(devStr)) { alcPower = 0; return false; }
            // The reply is read as "flag,power": "1,23.5" gives true with alcPower 23.5. A reply
            // without a comma makes strs[1] throw IndexOutOfRangeException.
            string[] strs = devStr.Split(',');
            // Only the flag field is trimmed of '\0' before it is parsed; a flag that parses to 1
            // means true.
            bool status = Convert.ToInt32(strs[0].TrimEnd('\0')) == 1;
            alcPower = Convert.ToDecimal(strs[1], CultureInfo.InvariantCulture);
            return status;
        }
        /// <summary>
        /// ¶ÁÈ¡ÏÞ·ù×´Ì¬
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <param name="alcPower">·µ»ØÖµ²ÎÊýalc¹¦ÂÊÖµ</param>
        /// <returns></returns>
        public static bool getAlcStatusTCP(Socket tcpConnect, out decimal alcPower)
        {
            string sendStr = "EMC:GetAlcStatus?;";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            if (errorReply(devStr)) { alcPower = 0; return false; }
            // Same "flag,power" layout as the USB form, split on the first and only expected
            // comma.
            string[] strs = devStr.Split(',');
            bool status = Convert.ToInt32(strs[0].TrimEnd('\0')) == 1;
            alcPower = Convert.ToDecimal(strs[1], CultureInfo.InvariantCulture);
            return status;
        }
        /// <summary>
        /// ¶ÁÈ¡Êä³öÕÄÏÒ²¨ÏµÊý
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <returns></returns>
        public static string getOutputVswrUSB(SerialPort usbPort)
        {
            string sendStr = "EMC:GetOutVSWR?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            // The standing-wave reading is returned as raw text; the caller parses it.
            return devStr;
        }
        /// <summary>
        /// ¶ÁÈ¡Êä³öÕÄÏÒ²¨ÏµÊý
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <returns></returns>
        public static string getOutputVswrTCP(Socket tcpConnect)
        {
            string sendStr = "EMC:GetOutVSWR?;";
            // Raw reply text; sendOrderTCP has already removed the NUL tail.
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            return devStr;
        }
        /// <summary>
        /// ¶ÁÈ¡²úÆ·µ±Ç°ÎÂ¶È
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <returns></returns>
        public static decimal getTemperatureUSB(SerialPort usbPort)
        {
            string sendStr = "EMC:GetTemp?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            if (errorReply(devStr)) return 0;
            // One invariant-culture decimal: "35.2" gives 35.2m.
            decimal temperature = Convert.ToDecimal(devStr, CultureInfo.InvariantCulture);
            return temperature;
        }
        /// <summary>
        /// ¶ÁÈ¡²úÆ·µ±Ç°ÎÂ¶È
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <returns></returns>
        public static decimal getTemperatureTCP(Socket tcpConnect)
        {
            string sendStr = "EMC:GetTemp?;";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            if (errorReply(devStr)) return 0;
            // Same parse as the USB form.
            decimal temperature = Convert.ToDecimal(devStr, CultureInfo.InvariantCulture);
            return temperature;
        }
        /// <summary>
        /// ¶ÁÈ¡ÆµÂÊ·¶Î§
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <returns>·µ»ØÏÂÏÞÆµÂÊ ºÍÉÏÏÞÆµÂÊ</returns>
        public static decimal[] getFrequencyRangeUSB(SerialPort usbPort)
        {
            string sendStr = "EMC:GetFreqRange?;";
            // Any trailing NUL is trimmed first, then the text is split on '-'. "80.000-1000.000"
            // gives {80.000m, 1000.000m}, with the first number in element 0. A reply with no '-'
            // throws IndexOutOfRangeException.
            string devStr = Global1.sendOrderUSB(usbPort, sendStr).TrimEnd('\0');
            if (errorReply(devStr)) return new decimal[2];
            string[] strs = devStr.Split('-');
            decimal[] frequency = new decimal[2];
            frequency[0] = Convert.ToDecimal(strs[0], CultureInfo.InvariantCulture);
            frequency[1] = Convert.ToDecimal(strs[1], CultureInfo.InvariantCulture);
            return frequency;
        }
        /// <summary>
        /// ¶ÁÈ¡ÆµÂÊ·¶Î§
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <returns>·µ»ØÏÂÏÞÆµÂÊ ºÍÉÏÏÞÆµÂÊ</returns>
        public static decimal[] getFrequencyRangeTCP(Socket tcpConnect)
        {
            string sendStr = "EMC:GetFreqRange?;";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            if (errorReply(devStr)) return new decimal[2];
            // sendOrderTCP has already removed the NUL tail, so the reply is split on '-' as
            // received, with the same element order as the USB form.
            string[] strs = devStr.Split('-');
            decimal[] frequency = new decimal[2];
            frequency[0] = Convert.ToDecimal(strs[0], CultureInfo.InvariantCulture);
            frequency[1] = Convert.ToDecimal(strs[1], CultureInfo.InvariantCulture);
            return frequency;
        }
        /// <summary>
        /// ¶ÁÈ¡Ë¥¼õ·¶Î§
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <returns>·µ»ØÏÂÏÞË¥¼õ ºÍÉÏÏÞË¥¼õ</returns>
        public static decimal[] getAttenuationRangeUSB(SerialPort usbPort)
        {
            string sendStr = "EMC:GetAttRange?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            if (errorReply(devStr)) return new decimal[2];
            // Split on '-' into two numbers: "0.0-31.5" gives {0.0m, 31.5m}. Elements 0 and 1
            // follow the order in the reply.
            string[] strs = devStr.Split('-');
            decimal[] attenuation = new decimal[2];
            attenuation[0] = Convert.ToDecimal(strs[0], CultureInfo.InvariantCulture);
            attenuation[1] = Convert.ToDecimal(strs[1], CultureInfo.InvariantCulture);
            return attenuation;
        }
        /// <summary>
        /// ¶ÁÈ¡Ë¥¼õ·¶Î§
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <returns>·µ»ØÏÂÏÞË¥¼õ ºÍÉÏÏÞË¥¼õ</returns>
        public static decimal[] getAttenuationRangeTCP(Socket tcpConnect)
        {
            string sendStr = "EMC:GetAttRange?;";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            if (errorReply(devStr)) return new decimal[2];
            // Same two-field split as the USB form.
            string[] strs = devStr.Split('-');
            decimal[] attenuation = new decimal[2];
            attenuation[0] = Convert.ToDecimal(strs[0], CultureInfo.InvariantCulture);
            attenuation[1] = Convert.ToDecimal(strs[1], CultureInfo.InvariantCulture);
            return attenuation;
        }
        /// <summary>
        /// ¶ÁÈ¡±¨¾¯×´Ì¬
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <returns>·µ»Ø±¨¾¯×ÊÁÏ·¶Î§£º0: ±¨¾¯ÅÅ³ý 1: ±¨¾¯Ê¹ÄÜ</returns>
        public static string getAlarmUSB(SerialPort usbPort)
        {
            string sendStr = "EMC:GetAlarm?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            // Trims NUL from both ends and returns the alarm text unparsed.
            devStr = devStr.Trim('\0'); //È¥³ýÂÛÓï
            return devStr;
        }
        /// <summary>
        /// ¶ÁÈ¡±¨¾¯×´Ì¬
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <returns>·µ»Ø±¨¾¯×ÊÁÏ·¶Î§£º0: ±¨¾¯ÅÅ³ý 1: ±¨¾¯Ê¹ÄÜ</returns>
        public static string getAlarmTCP(Socket tcpConnect)
        {
            string sendStr = "EMC:GetAlarm?;";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            // Returned as received, because sendOrderTCP has already dropped each buffer's NUL
            // tail.
            return devStr;
        }
        /// <summary>
        /// ¶ÁÈ¡Êä³ö¸ÉÂö³å¹ÊÕÏ¹¤×÷ÐÅºÅ´¦ÀíÇé¿ö
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <returns>·µ»Ø£º0: ¹¤×÷ÐÅºÅÔÚÏÞ¶¨·¶Î§ÄÚ£¿1: ÆÁ±Î¹¤×÷ÐÅºÅ£¿2: ¾­·ÅÆú²Ù×÷ºó£¬¹¤×÷ÐÅºÅÈÔÈ»³¬¹ý·¶Î§£»3:¾­¹Ø¹¦·ÅÆú²Ù×÷ºó£¬¹¤×÷ÐÅºÅÈÔÈ»³¬¹ý·¶Î§</returns>
        public static int getWorkstatusUSB(SerialPort usbPort)
        {
            // Unlike the other commands in this class, this one has no "EMC:" prefix and starts in
            // lower case. The reply is parsed as a plain integer, so "2" gives 2.
            string sendStr = "getWorkstatus?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            int alarmStatus = Convert.ToInt32(devStr);
            return alarmStatus;
        }
        /// <summary>
        /// ¶ÁÈ¡Êä³ö¸ÉÂö³å¹ÊÕÏ¹¤×÷ÐÅºÅ´¦ÀíÇé¿ö
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <returns>·µ»ØÕûÐÍÖµ£º0: ¹¤×÷ÐÅºÅÔÚÏÞ¶¨·¶Î§ÄÚ£¿1: ÆÁ±Î¹¤×÷ÐÅºÅ£¿2: ¾­·ÅÆú²Ù×÷ºó£¬¹¤×÷ÐÅºÅÈÔÈ»³¬¹ý·¶Î§£»3:¾­¹Ø¹¦·ÅÆú²Ù×÷ºó£¬¹¤×÷ÐÅºÅÈÔÈ»³¬¹ý·¶Î§</returns>
        public static int getWorkstatusTCP(Socket tcpConnect)
        {
            string sendStr = "getWorkstatus?;";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            // Same integer parse as the USB form; non-numeric or empty text throws
            // FormatException.
            int alarmStatus = Convert.ToInt32(devStr);
            return alarmStatus;
        }
        /// <summary>
        /// ÉèÖÃ¹¦·Å¿ª¹Ø
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <param name="powerstate">´«ÈëÕæ¼ÙÖµ¿ØÖÆ¿ª¹Ø¹¦ÄÜ</param>
        public static string SetPowerSupplyUSB(SerialPort usbPort, bool powerstate)
        {
            string status = "";
            // The two branches differ only in the digit: false sends "EMC:SetPowerSupply 0;" and
            // true sends "EMC:SetPowerSupply 1;". The reply is returned unchanged.
            if (!powerstate)
            {
                string sendStr = "EMC:SetPowerSupply 0;";
                string devStr = Global1.sendOrderUSB(usbPort, sendStr);
                status = devStr;
            }
            else
            {
                string sendStr = "EMC:SetPowerSupply 1;";
                string devStr = Global1.sendOrderUSB(usbPort, sendStr);
                status = devStr;
            }
            return status;
        }
        /// <summary>
        /// ÉèÖÃ¹¦·Å¿ª¹Ø
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <param name="powerstate">´«ÈëÕæ¼ÙÖµ¿ØÖÆ¿ª¹Ø¹¦ÄÜ</param>
        /// <returns></returns>
        public static string SetPowerSupplyTCP(Socket tcpConnect, bool powerstate)
        {
            string status = "";
            // Mirrors the USB form with the same two command strings, sent through sendOrderTCP.
            if (!powerstate)
            {
                string sendStr = "EMC:SetPowerSupply 0;";
                string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
                status = devStr;
            }
            else
            {
                string sendStr = "EMC:SetPowerSupply 1;";
                string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
                status = devStr;
            }
            return status;
        }
        /// <summary>
        /// ¶ÁÈ¡¹¦·Å¿ª¹ØÖÁ0»ò1
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <returns></returns>
        public static bool GetPowerSupplyUSB(SerialPort usbPort)
        {
            string sendStr = "EMC:GetPowerSupply?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            // Any trailing NUL is trimmed before parsing; only 1 gives true.
            bool status = Convert.ToInt32(devStr.TrimEnd('\0')) == 1;
            return status;
        }
        /// <summary>
        /// ¶ÁÈ¡¹¦·Å¿ª¹ØÖÁ0»ò1
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <returns></returns>
        public static bool GetPowerSupplyTCP(Socket tcpConnect)
        {
            string sendStr = "EMC:GetPowerSupply?;";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            // Same rule as the USB form: only a reply that parses to 1 gives true.
            bool status = Convert.ToInt32(devStr.TrimEnd('\0')) == 1;
            return status;
        }
        /// <summary>
        /// ÉèÖÃÏÞ·ù
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <param name="status">Éè true »òfalse</param>
        /// <param name="AGCvalue">ÊäÈë´« ÈëÖµ</param>
        public static string SetAGCUSB(SerialPort usbPort, bool status, decimal AGCvalue)
        {
            // The flag digit and the one-decimal value are joined with no separator. status true
            // with AGCvalue 5 sends "EMC:SetAGC 15.0;", and false with 12.34 sends "EMC:SetAGC
            // 012.3;".
            string sendStr = "EMC:SetAGC " + (status ? "1" : "0") + AGCvalue.ToString("F1", CultureInfo.InvariantCulture) + ";";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        /// <summary>
        /// ÉèÖÃÏÞ·ù
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <param name="status">Éè true »òfalse</param>
        /// <param name="AGCvalue">ÊäÈë´« ÈëÖµ</param>
        /// <returns></returns>
        public static string SetAGCTCP(Socket tcpConnect, bool status, decimal AGCvalue)
        {
            // Builds exactly the same joined text as the USB form.
            string sendStr = "EMC:SetAGC " + (status ? "1" : "0") + AGCvalue.ToString("F1", CultureInfo.InvariantCulture) + ";";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            return devStr;
        }
        /// <summary>
        /// ¶ÁÈ¡ÏÞ·ù×´Ì¬×Ö·û´®
        /// </summary>
        /// <param name="usbPort">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿Ú</param>
        /// <param name="AgcValue">·µ»ØÏÞ·ùÖµ</param>
        /// <param name="CuGain">Ïß×ÉÖµ</param>
        public static bool GetAGCUSB(SerialPort usbPort, out decimal AgcValue, out decimal CuGain)
        {
            string sendStr = "EMC:GetAGC?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            if (errorReply(devStr)) { AgcValue = 0; CuGain = 0; return false; }
            devStr = devStr.Trim('\0'); //È¥³ýÂÛÓï
            // The trimmed reply is read as three comma fields, "flag,value,gain". For example,
            // "1,10.0,35.2" gives true, AgcValue 10.0 and CuGain 35.2. Fewer than three fields
            // throws IndexOutOfRangeException.
            string[] strs = devStr.Split(',');
            bool status = Convert.ToInt32(strs[0].TrimEnd('\0')) == 1;
            AgcValue = Convert.ToDecimal(strs[1], CultureInfo.InvariantCulture);
            CuGain = Convert.ToDecimal(strs[2], CultureInfo.InvariantCulture);
            return status;
        }
        /// <summary>
        /// ¶ÁÈ¡ÏÞ·ù×´Ì¬×Ö·û´®
        /// </summary>
        /// < param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</ param>
        /// <param name="AgcValue">·µ»ØÏÞ·ùÖµ</param>
        /// <param name="CuGain">Ïß×ÉÖµ</param>
        /// <returns></returns>
        public static bool GetAGCTCP(Socket tcpConnect, out decimal AgcValue, out decimal CuGain)
        {
            string sendStr = "EMC:GetAGC?;";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            if (errorReply(devStr)) { AgcValue = 0; CuGain = 0; return false; }
            devStr = devStr.Trim('\0'); //È¥³ýÂÛÓï
            // Same three-field layout and parsing as the USB form; the trim matters only if the
            // reply text itself carries NUL at either end.
            string[] strs = devStr.Split(',');
            bool status = Convert.ToInt32(strs[0].TrimEnd('\0')) == 1;
            AgcValue = Convert.ToDecimal(strs[1], CultureInfo.InvariantCulture);
            CuGain = Convert.ToDecimal(strs[2], CultureInfo.InvariantCulture);
            return status;
        }
        /// <summary>
        /// Sets the frequency sweep: start, step and stop in GHz (F3), delay (F0) and level in dBm (F1).
        /// </summary>
        public static string SetSweepUSB(SerialPort usbPort, decimal start, decimal step, decimal stop, decimal delay, decimal level)
        {
            string sendStr = "EMC:SetSweep " + start.ToString("F3", CultureInfo.InvariantCulture) + "," + step.ToString("F3", CultureInfo.InvariantCulture) + ","
                + stop.ToString("F3", CultureInfo.InvariantCulture) + "," + delay.ToString("F0", CultureInfo.InvariantCulture) + "," + level.ToString("F1", CultureInfo.InvariantCulture) + ";";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        public static string GetSweepUSB(SerialPort usbPort)
        {
            string devStr = Global1.sendOrderUSB(usbPort, "EMC:GetSweep?;");
            return devStr.Trim('\0');
        }
        public static string SetSweepStatusUSB(SerialPort usbPort, bool status)
        {
            string sendStr = "EMC:SetSweepStatus " + (status ? "1" : "0") + ";";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        public static string GetSweepStatusUSB(SerialPort usbPort)
        {
            string devStr = Global1.sendOrderUSB(usbPort, "EMC:GetSweepStatus?;");
            return devStr.Trim('\0');
        }
        /// <summary>
        /// Sets hop number num (1 to 32, F0) to frequency in GHz (F3), level in dBm (F1) and delay (F0).
        /// </summary>
        public static string SetHopUSB(SerialPort usbPort, decimal num, decimal frequency, decimal level, decimal delay)
        {
            string sendStr = "EMC:SetHop " + num.ToString("F0", CultureInfo.InvariantCulture) + "," + frequency.ToString("F3", CultureInfo.InvariantCulture) + ","
                + level.ToString("F1", CultureInfo.InvariantCulture) + "," + delay.ToString("F0", CultureInfo.InvariantCulture) + ";";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        public static string GetHopUSB(SerialPort usbPort, decimal num)
        {
            string sendStr = "EMC:GetHop? " + num.ToString("F0", CultureInfo.InvariantCulture) + ";";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr.Trim('\0');
        }
        public static string SetHopStatus(SerialPort usbPort, bool status)
        {
            string sendStr = "EMC:SetHopStatus " + (status ? "1" : "0") + ";";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        public static string GetHopStatus(SerialPort usbPort)
        {
            string devStr = Global1.sendOrderUSB(usbPort, "EMC:GetHopStatus?;");
            return devStr.Trim('\0');
        }
        /// <summary>
        /// Reads the signal level range as "low,high" in dBm.
        /// </summary>
        public static string GetLevelRange(SerialPort usbPort)
        {
            string devStr = Global1.sendOrderUSB(usbPort, "EMC:GetLevelRange?;");
            return devStr.Trim('\0');
        }
        public static string SetSigLevelUSB(SerialPort usbPort, decimal level)
        {
            string sendStr = "EMC:SetSigLevel " + level.ToString("F1", CultureInfo.InvariantCulture) + ";";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        public static string SetSigModeUSB(SerialPort usbPort, bool mode)
        {
            string sendStr = "EMC:SetSigMode " + (mode ? "1" : "0") + ";";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        public static string GetSigModeUSB(SerialPort usbPort)
        {
            string devStr = Global1.sendOrderUSB(usbPort, "EMC:GetSigMode?;");
            return devStr.Trim('\0');
        }
    }
}
