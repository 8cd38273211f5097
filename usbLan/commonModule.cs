/*
 * Opens and closes the serial and TCP links to the amplifier and sends the commands common to the
 * product: identity, MAC, factory reset and baud rate. It also lists local serial port names and
 * local IPv4 addresses, and looks up reply error texts. A caller opens a link with openConnectUSB
 * or openConnectTCP and passes the returned SerialPort or Socket to the methods here or in
 * emcBenchtopAmplifier. It then closes the link with the matching close method. Queries go through
 * Global1 and return the raw reply text, while the two reset methods write without reading any
 * reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.IO.Ports;

namespace usbLan
{
    /// <summary>
    /// Holds no state; every method is static and works only on the port or socket passed in.
    /// </summary>
    public class commonModule
    {
        /// <summary>
        /// »ñµÃ±¾»úPCÉÏµÄËùÓÐ´®¿ÚºÅ ÒÀ´Î·µ»Ø
        /// </summary>
        /// <returns></returns>
        public static string[] getCOMnames()
        {
            string[] portnames = null;
            try
            {
                // Any exception yields null rather than an empty array, so callers have to test
                // for null.
                portnames = SerialPort.GetPortNames();
            }
            catch (Exception)
            {
                return null;
            }
            return portnames;
        }

        /// <summary>
        /// ´« ÈëÒþÐÎÓÍ»ùÌì Ïß·Å´óÆ÷Ä£¿é´®¿ÚºÅ ´®¿Ú²¨ÌØÂÊ
        /// </summary>
        /// <param name="comPort">Ä£¿é´®¿ÚºÅ</param>
        /// < param name="baudrate">´®¿Ú²¨ÌØÂÊ</ param>
        /// < returns></ returns>
        public static SerialPort openConnectUSB(string comPort, int baudrate)
        {
            SerialPort usbPort = new SerialPort();
            //ÅäÖÃ´®¿Ú²ÎÊý
            usbPort.PortName = comPort;
            usbPort.BaudRate = baudrate;
            // Frames are 8 data bits, no parity and one stop bit; the baud rate has to match the
            // rate the device is currently set to.
            usbPort.StopBits = StopBits.One;
            usbPort.DataBits = 8;
            usbPort.Parity = Parity.None;
            // Mono's Read of 0 bytes waits for data up to ReadTimeout; Global1.sendOrderUSB polls with it.
            usbPort.ReadTimeout = 60;
            // Open throws if the port name does not exist or the port is already in use. The
            // caller owns the returned port and closes it with closeConnectUSB.
            usbPort.Open();
            return usbPort;
        }
        /// <summary>
        /// ´« ÈëÒÑ¾­½¨Á¢ÁªÏµµÄ²úÆ·£¬¶Ï¿ªÁªÏµ
        /// </summary>
        /// <param name="comPort">²úÆ·´®¿ÚºÅ</param>
        public static void closeConnectUSB(SerialPort usbPort)
        {
            usbPort.Close();
        }
        /// <summary>
        /// ´« Èë²úÆ·Ö¸Õë£¨Ö¸ÏòÒÑ¾­½¨Á¢Á¬½ÓµÄ²úÆ·), »ñÈ¡ÈíÃý°æ±¾ ÅúºÅºÅ Ó²¼þ°æ±¾
        /// </summary>
        /// <param name="usbPort">´«ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿ÚÀàÉú³ÉµÄÊµÀýÖ¸Õë</param>
        /// <returns></returns>
        public static string getProductInformationUSB(SerialPort usbPort)
        {
            string sendStr = "*IDN?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        /// <summary>
        /// »Ö¸´³ö³§ÉèÖÃ
        /// </summary>
        /// <param name="usbPort">´«ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿ÚÀàÉú³ÉµÄÊµÀýÖ¸Õë</param>
        public static void resetDeviceUSB(SerialPort usbPort)
        {
            // Written directly instead of through sendOrderUSB, so no reply is read; the 200 ms
            // pause holds the caller back before its next command.
            usbPort.Write("Reset;");
            System.Threading.Thread.Sleep(200);
        }
        /// <summary>
        ///  ¶ÁÈ¡²úÆ·MAC£¬³ö³§»¯ÏÈÉèÖÃ£¬ÊÇ¶ÁÈ¡²úÆ·MAC
        /// </summary>
        /// <param name="usbPort">´«ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·Usb´®¿ÚÀàÉú³ÉµÄÊµÀýÖ¸Õë</param>
        public static string getMAC_USB(SerialPort usbPort)
        {
            string sendStr = "GetMAC?;";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        /// <summary>
        /// ÉèÖÃ²¨ÌØÂÊ
        /// </summary>
        /// <param name="comPort">²úÆ··â×°µÄÉè±¸¶ÔÓ¦µÄ´®¿ÚºÅ</param>
        public static string setBaudrateUSB(SerialPort usbPort, int baudrate)
        {
            // Only the device is told the new rate; usbPort keeps its current BaudRate, so working
            // at the new rate means closing the port and reopening it with that rate. For example,
            // 115200 sends "SetBaudrate 115200;".
            string sendStr = "SetBaudrate " + baudrate.ToString() + ";";
            string devStr = Global1.sendOrderUSB(usbPort, sendStr);
            return devStr;
        }
        /// <summary>
        /// ´íÎóÃèÊö
        /// </summary>
        /// <param name="errorCode">ÊäÈë²úÆ··µ»ØµÄ´íÎóÂë</param>
        /// <returns></returns>
        public static string queryErrorDescription(string errorCode)
        {
            string[] ErrorDescription = { "Missing semicolon", "Incorrect command", 
                                        "Missing space character", "Incorrect parameter format",
                                        "Out of range parameters" };
            // Reads the second character of the code as a digit from 1 to 5 and indexes the list
            // above with digit minus one. A code whose second character is 3 gives index 2,
            // "Missing space character". A digit 0 or 6 to 9 throws IndexOutOfRangeException, a
            // non-digit throws FormatException, and a code shorter than two characters throws
            // ArgumentOutOfRangeException.
            string errorDescription = ErrorDescription[Convert.ToInt32(errorCode.Substring(1, 1)) - 1];
            return errorDescription;
        }
        /// <summary>
        /// »ñÈ¡±¾»úIPµØÖ·ÁÐ±í
        /// </summary>
        /// <returns></returns>
        public static string[] getLocalIPs()
        {
            string[] localIPs = null;
            List<string> ips = new List<string>();
            try
            {
                string HostName = Dns.GetHostName(); //µÃµ½±¾»úÃû
                //´ÓIPµØÖ·ÁÐ±íÖÐ¹ýÂË³öIPV4µÄµØÖ·
                IPAddress[] addressList = Dns.GetHostAddresses(HostName);
                foreach (IPAddress ip in addressList)
                {
                    // Keeps only IPv4 addresses by comparing the family's enum name as text;
                    // InterNetwork is the IPv4 family.
                    if (ip.AddressFamily.ToString() == "InterNetwork")
                    {
                        ips.Add(ip.ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
            // A DNS failure is swallowed, so the result is then an empty array, not null as in
            // getCOMnames.
            localIPs = ips.ToArray();
            return localIPs;
        }
        /// <summary>
        /// ´« ÈëÒþÐÎÓÍ»ùÌì Ïß·Å´óÆ÷Ä£¿éÍøÂçip µØÖ··Å´óÆ÷Ä£¿éÍøÂç¶Ë¿Ú ±¾»úip
        /// </summary>
        /// <param name="localIP">±¾»úip</param>
        /// < param name="EmcIP">½«ÒªÁ¬½ÓµÄ²úÆ·IPµØÖ·</ param>
        /// < param name="EmcIP">½«ÒªÁ¬½ÓµÄ²úÆ·¹Ì¼þÖÐÉèÖÃTCPÁ¬½ÓµÄÍ¨ÐÅ¶Ë¿Ú</ param>
        /// < returns></ returns>
        public static Socket openConnectTCP(string localIP, string productIP, int productPort)
        {
            Socket tcpConnect = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            //´ò¿ªÔ¶¶Ë¿Ú
            EndPoint productSite = new IPEndPoint(IPAddress.Parse(productIP), productPort);
            EndPoint clientSite = new IPEndPoint(IPAddress.Parse(localIP), 0);
            // ReuseAddress has to be set before Bind to take effect. Binding to localIP with port
            // 0 fixes which local interface carries the link and lets the system pick the local
            // port.
            tcpConnect.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            tcpConnect.Bind(clientSite);
            IAsyncResult result = tcpConnect.BeginConnect(productIP, productPort, null, null);
            var Connect_Timeout = 2000;// ³¬Ê±2S
            // Waits at most 2000 ms for the connection to complete. A timeout or a refused
            // connection closes the socket and throws; the caller closes a connected socket with
            // closeConnectTCP.
            try
            {
                if (!result.AsyncWaitHandle.WaitOne(Connect_Timeout, true))
                    throw new SocketException((int)SocketError.TimedOut);
                tcpConnect.EndConnect(result);
            }
            catch
            {
                tcpConnect.Close();
                throw;
            }
            return tcpConnect;
        }
        /// <summary>
        /// ´« Èë²úÆ·½ÓÊÕ¶Ë¿ÚÁªÏµ¾ä±ú£¬¶Ï¿ªÁªÏµ
        /// </summary>
        /// <param name="usbPort">´« Èë²úÆ·½ÓÊÕ¶Ë¿ÚÁªÏµ¾ä±ú</param>
        public static void closeConnectTCP(Socket tcpConnect)
        {
            tcpConnect.Close();
        }
        /// <summary>
        /// ´« Èë²úÆ·Ö¸Õë£¨Ö¸ÏòÒÑ¾­½¨Á¢Á¬½ÓµÄ²úÆ·), »ñÈ¡ÈíÃý°æ±¾ ÅúºÅºÅ Ó²¼þ°æ±¾
        /// </summary>
        /// <param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</param>
        /// <returns></returns>
        public static string getProductInformationTCP(Socket tcpConnect)
        {
            string sendStr = "*IDN?;";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            return devStr;
        }
        /// <summary>
        /// »Ö¸´³ö³§ÉèÖÃ
        /// </summary>
        /// <param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</param>
        public static void resetDeviceTCP(Socket tcpConnect)
        {
            // Sent directly with no reply read; the 100 ms pause here is half the one the serial
            // form uses.
            tcpConnect.Send(Encoding.UTF8.GetBytes("Reset;"));
            System.Threading.Thread.Sleep(100);
        }
        /// <summary>
        ///  ¶ÁÈ¡²úÆ·MAC£¬³ö³§»¯ÏÈÉèÖÃ£¬ÊÇ¶ÁÈ¡²úÆ·MAC
        /// </summary>
        /// <param name="tcpConnect">´« ÈëÒÑ¾­´ò¿ªÁªÏµµÄ²úÆ·À©Õ¹Ä£¿éTCP·þÎñÀàÉú³ÉµÄÊµÀýÖ¸Õë</param>
        public static string getMAC_TCP(Socket tcpConnect)
        {
            string sendStr = "GetMAC?;";
            string devStr = Global1.sendOrderTCP(tcpConnect, sendStr);
            return devStr;
        }
        //=============================================================================
    }
}
